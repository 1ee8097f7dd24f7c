/*
 * NUnit tests that drive a browser through a Selenium Remote Control session. Each test opens the
 * page, submits a URL with the input and button, waits up to five seconds for the reload, then
 * checks the output text or counts vcard divs.
 */
using System;
using NUnit.Framework; 
namespace MicroFindSeleniumTests 
{
    [TestFixture] 
  public class MicroFindTest {
    
    private Selenium.ISelenium browser;
 
    [SetUp] 
    public void SetUp()
    {
      // A new session per test, made in SetUp, keeps the tests independent of each other.
      browser = new Selenium.DefaultSelenium( "localhost", 4444, "*iexplore", "http://localhost/MicroFind/");
      browser.Start();
    }
 
    [Test]
    public void testParseError() {
      browser.Open("http://localhost/MicroFind/");
      browser.Type("urlInput", "http://www.google.com");
      browser.Click("analyzeButton");
      browser.WaitForPageToLoad("5000");
      Assert.AreEqual("There was an error parsing the document.", browser.GetText("outputDiv"));
    }
    
    [Test]
    public void testNoResults() {
      browser.Open("http://localhost/MicroFind/");
      browser.Type("urlInput", "http://www.sample-blog.example");
      browser.Click("analyzeButton");
      browser.WaitForPageToLoad("5000");
      // The 0m literal is needed because GetXpathCount returns a decimal.
      Assert.AreEqual(0m, browser.GetXpathCount("//div[@class='vcard']"));
      Assert.AreEqual("No microformats were found.", browser.GetText("outputDiv"));
    }
    
    [Test]
    public void testValid() {
      browser.Open("http://localhost/MicroFind/");
      browser.Type("urlInput", "http://microformats.org");
      browser.Click("analyzeButton");
      browser.WaitForPageToLoad("5000");
      Assert.AreEqual(16m, browser.GetXpathCount("//div[@class='vcard']"));
    }
     
    [TearDown] 
    public void TearDown()
    {
      // NUnit runs TearDown after each test, including a failed one.
      browser.Stop();
    }

  }
}
