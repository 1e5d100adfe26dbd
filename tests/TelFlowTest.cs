/*
 * Drives the running ASP.NET pages over HTTP. TelFlowPrn.aspx covers the number check, the type
 * and package choice, and order submission; TelFlowRcg.aspx covers the recharge step. Tests keep
 * the last fetched page in strPage, so every Post must follow a Get or Post whose HTML carries the
 * hidden postback fields. Tests run one at a time because they share one site, its Web.config and
 * the App_Data order file.
 */
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Talks HTTP to the site that test.sh starts on 127.0.0.1:8080.
public class TelFlowTest : IDisposable
{
    /// <summary>
    /// Redirects are not followed, so a test can read the Location header of the payment redirect
    /// itself.
    /// </summary>
    static HttpClient cas_HttpClnt = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false })
                                     { BaseAddress = new Uri("http://127.0.0.1:8080/") };

    /// <summary>
    /// Walks up from the build output folder to the site source, so tests can edit its Web.config
    /// and App_Data.
    /// </summary>
    static string strSiteRoot = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../src"));

    string strPaidFile = Path.Combine(strSiteRoot, "App_Data/PaidOder.txt");

    string strPage;

    HttpResponseMessage rsp_Page;

    //__________

    string Get(string strUrl)
    {
        // Stores the page as well as returning it, so a following Post can reuse its hidden
        // fields.
        return strPage = cas_HttpClnt.GetStringAsync(strUrl).Result;
    }

    void Post(params string[] Flds)
    {
        // Copies every hidden field whose name starts with two underscores, such as __VIEWSTATE;
        // the pattern expects the attributes in name, id, value order.
        var Form = Regex.Matches(strPage, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"")
                        .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);

        // Flds must hold name and value pairs, e.g. ("btn_X","x"); posting a button's name with
        // any value counts as clicking it.
        for (int i = 0; i < Flds.Length; i += 2) Form[Flds[i]] = Flds[i + 1];

        // Always posts back to TelFlowPrn.aspx, whatever page was fetched last.
        rsp_Page = cas_HttpClnt.PostAsync("TelFlowPrn.aspx", new FormUrlEncodedContent(Form)).Result;

        strPage = rsp_Page.Content.ReadAsStringAsync().Result;
    }

    void Chk_PhneNber(string strPhneNber)
    {
        Get("TelFlowPrn.aspx");

        Post("txt_LoadPhneNber", strPhneNber, "btn_ChekPhneNber", "Check");
    }

    string FlowPric
    {
        // Yields an empty string when the price label is missing from the page, as well as when it
        // is blank.
        get { return Regex.Match(strPage, "id=\"lbl_LoadFlowPric\">([^<]*)<").Groups[1].Value; }
    }

    public TelFlowTest()
    {
        // Makes sure App_Data exists so tests can write the paid-order file.
        Directory.CreateDirectory(Path.GetDirectoryName(strPaidFile));
    }

    public void Dispose()
    {
        // xUnit disposes after each test, so no order stays paid for the next one.
        File.Delete(strPaidFile);
    }

    //__________

    [Fact]
    public void OrderPageShowsNumberBoxOrClosesWithoutSegments()
    {
        Assert.Contains("name=\"btn_ChekPhneNber\"", Get("TelFlowPrn.aspx"));

        // A fresh page shows only the number box; the type buttons appear after a valid check.
        Assert.DoesNotContain("btn_PrntDmstFlow", strPage);

        Assert.DoesNotContain("window.close", strPage);

        string strConfFile = Path.Combine(strSiteRoot, "Web.config"), strConf = File.ReadAllText(strConfFile);

        try
        {
            // Removing the UncmSegm line is expected to make the page emit the window-close
            // script.
            File.WriteAllText(strConfFile, Regex.Replace(strConf, ".*\"UncmSegm\".*", ""));

            // Gives the site time to pick up the changed Web.config.
            Thread.Sleep(1500);

            Assert.Contains("window.close()", Get("TelFlowPrn.aspx"));
        }
        finally
        {
            // Restores the original config even when the assertion fails, then waits again so
            // later tests see it.
            File.WriteAllText(strConfFile, strConf);

            Thread.Sleep(1500);
        }
    }

    [Theory]
    [InlineData("13800138000", "Mbil", "China Mobile number")]
    [InlineData("18912345678", "Tlcm", "China Telecom number")]
    [InlineData(" 13012345678 ", "Uncm", "China Unicom number")]
    [InlineData("", "", "Please enter a phone number.")]
    [InlineData("14012345678", "", "This is not a legal phone number.")]
    [InlineData("1380013800", "", "This is not a legal phone number.")]
    public void CheckNumberShowsOnlyItsCarriersFlows(string strPhneNber, string strPhneAttr, string strMsge)
    {
        Chk_PhneNber(strPhneNber);

        Assert.Contains("alert('" + strMsge, strPage);

        // Only the number's own carrier flow buttons may appear; an empty or illegal number shows
        // none.
        foreach (string strAttr in new[] { "Mbil", "Tlcm", "Uncm" })
        {
            Assert.Equal(strAttr == strPhneAttr, strPage.Contains("name=\"btn_" + strAttr + "Flow_"));
        }

        // Type and submit buttons appear only after a number passes the check.
        Assert.Equal(strPhneAttr != "", strPage.Contains("name=\"btn_PrntDmstFlow\""));

        Assert.Equal(strPhneAttr != "", strPage.Contains("name=\"btn_SmtFowRcgOrd\""));
    }

    [Theory]
    [InlineData("13800138000", "btn_PrntDmstFlow", "btn_MbilFlow_10M", "2.00")]
    [InlineData("13012345678", "btn_UncmFlow_20M", "btn_PrntPrvnFlow", "2.40")]
    public void ChooseTypeAndFlowShowsPrice(string strPhneNber, string strFstButn, string strSndButn, string strFlowPric)
    {
        Chk_PhneNber(strPhneNber);

        Post(strFstButn, "x");

        // The price stays empty until both type and package are chosen, in either order.
        Assert.Equal("", FlowPric);

        Post(strSndButn, "x");

        Assert.Equal(strFlowPric, FlowPric);

        // Rechecking the number resets the choice: the price clears and submit reports the missing
        // flow type.
        Post("txt_LoadPhneNber", strPhneNber, "btn_ChekPhneNber", "Check");

        Assert.Equal("", FlowPric);

        Post("btn_SmtFowRcgOrd", "x");

        Assert.Contains("alert('Please choose a flow type.')", strPage);
    }

    [Fact]
    public void SubmitRedirectsToPayment()
    {
        Chk_PhneNber("18912345678");

        Post("btn_PrntPrvnFlow", "x");

        Post("btn_TlcmFlow_5M", "x");

        Post("btn_SmtFowRcgOrd", "x");

        // The redirect target carries phone, type and package in its query string.
        Assert.Equal("https://wechatpay.example/TelFlowPay.aspx?PhneNber=18912345678&FlowType=Prvn&PhneFlow=5M",
                     rsp_Page.Headers.Location.ToString());
    }

    [Theory]
    [InlineData("btn_MbilFlow_1G", "Please choose a flow type.")]
    [InlineData("btn_PrntDmstFlow", "Please choose a flow package.")]
    public void SubmitWithoutChoiceAlerts(string strButn, string strMsge)
    {
        Chk_PhneNber("13800138000");

        Post(strButn, "x");

        Post("btn_SmtFowRcgOrd", "x");

        Assert.Contains("alert('" + strMsge + "')", strPage);

        // A refused submit renders the alert instead of redirecting.
        Assert.Null(rsp_Page.Headers.Location);
    }

    //__________

    string Rchg(string strQury)
    {
        return Get("TelFlowRcg.aspx?" + strQury);
    }

    [Fact]
    public void PaidOrderIsRechargedOnce()
    {
        // A random order number keeps this order apart from every other run.
        string strOderNber = Guid.NewGuid().ToString("N");

        File.WriteAllText(strPaidFile, strOderNber + "\n");

        string strQury = "FlowType=Dmst&RchgFlow=10M&RchgPhne=13800138000&MchOdeNo=" + strOderNber;

        // The first request with a paid order succeeds; repeating it with the same order number
        // shows the failure image, so an order recharges once.
        Assert.Contains("src=\"Styles/images/Test/Sces_001.jpg\"", Rchg(strQury));

        Assert.Contains("src=\"Styles/images/Test/Fail_001.jpg\"", Rchg(strQury));
    }

    [Theory]
    [InlineData("FlowType=Dmst&RchgFlow=10M&RchgPhne=13800138000", "")]
    [InlineData("FlowType=Dmst&RchgFlow=10M&RchgPhne=13800138000&MchOdeNo=UNPAID", "")]
    [InlineData("FlowType=Intl&RchgFlow=10M&RchgPhne=13800138000&MchOdeNo=PAID", "")]
    [InlineData("FlowType=Dmst&RchgFlow=3M&RchgPhne=13800138000&MchOdeNo=PAID", "")]
    [InlineData("FlowType=Prvn&RchgFlow=1G&RchgPhne=12345&MchOdeNo=PAID", "Fail_001.jpg")]
    public void RechargeRefusals(string strQury, string strImge)
    {
        // PAID is listed as paid in every case, so each refusal comes from another rule.
        File.WriteAllText(strPaidFile, "PAID\n");

        Rchg(strQury);

        // A missing or unpaid order, an unknown type or an unknown package closes the window; a
        // paid, valid order to a bad phone shows the failure image instead.
        Assert.Equal(strImge == "", strPage.Contains("window.close()"));

        Assert.Equal(strImge == "Fail_001.jpg", strPage.Contains("Fail_001.jpg"));

        // No case may show the success image.
        Assert.DoesNotContain("Sces_001.jpg", strPage);
    }
}
