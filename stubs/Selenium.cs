// Stand-in for the Selenium RC client, which no registry serves: it hands each call to WebDriver; any browser runs as headless Chromium.
using System;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Remote;
using OpenQA.Selenium.Support.UI;
namespace Selenium
{
  public interface ISelenium
  {
    void Start();
    void Open(string url);
    void Type(string locator, string value);
    void Click(string locator);
    void WaitForPageToLoad(string timeout);
    string GetText(string locator);
    decimal GetXpathCount(string xpath);
    void Stop();
  }
  public class DefaultSelenium : ISelenium
  {
    private readonly Uri server;
    private IWebDriver driver;
    /// <summary>
    /// browserURL is ignored; the RC client resolves relative Open URLs against it.
    /// </summary>
    public DefaultSelenium(string serverHost, int serverPort, string browserString, string browserURL) =>
      server = new Uri("http://" + serverHost + ":" + serverPort);
    public void Start()
    {
      var options = new ChromeOptions();
      options.AddArguments("--headless", "--no-sandbox");
      driver = new RemoteWebDriver(server, options);
    }
    public void Open(string url) => driver.Navigate().GoToUrl(url);
    /// <summary>
    /// Only element ids work as locators here, unlike RC's xpath=, css= and other prefixes.
    /// </summary>
    public void Type(string locator, string value) => driver.FindElement(By.Id(locator)).SendKeys(value);
    public void Click(string locator) => driver.FindElement(By.Id(locator)).Click();
    public void WaitForPageToLoad(string timeout) =>
      new WebDriverWait(driver, TimeSpan.FromMilliseconds(int.Parse(timeout))).Until(
        d => "complete".Equals(((IJavaScriptExecutor)d).ExecuteScript("return document.readyState")));
    public string GetText(string locator) => driver.FindElement(By.Id(locator)).Text;
    public decimal GetXpathCount(string xpath) => driver.FindElements(By.XPath(xpath)).Count;
    public void Stop() => driver.Quit();
  }
}
