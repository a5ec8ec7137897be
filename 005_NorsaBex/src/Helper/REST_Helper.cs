/*
 * Wraps a remote licensing web service in static methods, with no state shared between calls. The
 * GET calls fetch a string through GetRequest and then parse it or deserialize it from JSON. The
 * POST calls hand an object to SendRequest, which serializes it, encrypts it and wraps it in a
 * POPsEncryptedQuery. SendRequest then posts the result and deserializes the reply into a
 * POPsPostBack. The base address comes from Util.SERVICE_URL, either directly or through
 * GetServiceURL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using POPsAuthService.Models;
using RegistrationHelpers;
using RegistrationHelpers.Models;

namespace NorsaBex.Helper
{
  public class REST_Helper
  {

    #region Get Calls

    public static DateTime GetServerDate()
    {
      // The quotes are stripped because the date comes back as a JSON string literal. A failed
      // request or unparsable text throws, since nothing here catches it.
      return DateTime.Parse(GetRequest(Util.SERVICE_URL + "api/Pops").Replace("\"", ""));
    }

    public static System.Net.IPEndPoint GetRdpURL()
    {
      try
      {
        var ipdata = GetRequest(Util.SERVICE_URL + "api/getRdpUrl").Replace("\"", "");

        if (!String.IsNullOrEmpty(ipdata))
        {
          string[] ipArr = ipdata.Split(':');
          return new IPEndPoint(IPAddress.Parse(ipArr[0]), int.Parse(ipArr[1]));
        }
        return null;
      }
      catch { return null; }

    }

    public static System.Net.IPEndPoint GetSignalREndPoint()
    {
      try
      {
        // The parsing and the null-on-failure rules are the same as in GetRdpURL, but this call
        // uses a different endpoint.
        var ipdata = GetRequest(Util.SERVICE_URL + "api/getRdpUrlSignalR").Replace("\"", "");

        if (!String.IsNullOrEmpty(ipdata))
        {
          string[] ipArr = ipdata.Split(':');
          return new IPEndPoint(IPAddress.Parse(ipArr[0]), int.Parse(ipArr[1]));
        }
        return null;
      }
      catch { return null; }

    }

    public static POPsPostBack GetDeviceNumberInfo(POPsData pData)
    {

      return SendRequest(pData, GetServiceURL() + "api/getInfoByDeviceMumber", "post");

    }

    public static POPsData GetInfoByKey(string productKey)
    {

      // The key is wrapped in single quotes and appended to the query string without URL encoding.
      string result = GetRequest(GetServiceURL() + "api/Pops?productKey='" + productKey + "'");
      return JsonConvert.DeserializeObject<POPsData>(result);



    }

    #endregion

    #region Post Calls
    public static POPsPostBack Register(POPsData popsData)
    {
      return SendRequest(popsData, GetServiceURL() + "api/Pops", "post");


    }

    public static POPsPostBack RegisterDemo(POPsData popsData)
    {
      return SendRequest(popsData, GetServiceURL() + "api/demo", "post");


    }

    public static POPsPostBack DetachLicense(POPsData popsData)
    {
      return SendRequest(popsData, GetServiceURL() + "api/detach", "post");

    }

    public static POPsPostBack GenerateProductKey(POPsGenerateKeyData generateData)
    {
      return SendRequest(generateData, GetServiceURL() + "api/generatepkey", "post");
    }

    public static POPsPostBack ExtendProductKey(POPsData generateData)
    {
      return SendRequest(generateData, GetServiceURL() + "api/extendProductKey", "post");
    }

    public static POPsPostBack CanUpgrade(POPsData popsData)
    {
      return SendRequest(popsData, GetServiceURL() + "api/canUpgrade", "post");


    }

    public static POPsPostBack IsKeyDisabled(POPsData popsData)
    {
      return SendRequest(popsData, GetServiceURL() + "api/verfiyKey", "post");

    }
    public static POPsPostBack IsKeyReleased(POPsData popsData)
    {
      return SendRequest(popsData, GetServiceURL() + "api/isReleasedKey", "post");
    }

    public static POPsPostBack IsbBranchExists(POPsData popsData)
    {
      return SendRequest(popsData, GetServiceURL() + "api/IsBranchExists", "post");
    }

    public static DataTable GetMessages()
    {

      string result = GetRequest(GetServiceURL() + "api/GetMessages");
      // The reply is expected to be a JSON array of row objects, which Json.NET's DataTable
      // converter turns into columns and rows.
      return JsonConvert.DeserializeObject<DataTable>(result);

    }

    public static List<string> GetContacts(string Country)
    {

      // Country is appended without URL encoding, so the caller must supply a value that is
      // already valid in a query string.
      string result = GetRequest(GetServiceURL() + "api/GetContacts?Country=" + Country);
      return JsonConvert.DeserializeObject<List<string>>(result);

    }

    public static POPsPostBack UpdateVersion(UpdateLog updateLog)
    {

      return SendRequest(updateLog, GetServiceURL() + "api/UpdateLog", "post");

    }

    #endregion

    public static POPsPostBack GetLicenseType(POPsData popsData)
    {
      return SendRequest(popsData, GetServiceURL() + "api/getLicenseType", "post");
    }

    #region private methods

    /*Prepare the Request */
    private static string GetRequest(String url)
    {
      // Each call builds a fresh request. Exceptions from GetResponse, such as those raised for an
      // HTTP error status, pass straight to the caller.
      var GettingRequest2 = WebRequest.Create(url) as HttpWebRequest;
      GettingRequest2.Method = "Get";


      // exectue the request
      HttpWebResponse response = (HttpWebResponse)GettingRequest2.GetResponse();


      // we will read data via the response stream
      using (StreamReader sr = new StreamReader(response.GetResponseStream()))
      {
        string returnValue = sr.ReadToEnd();
        sr.Close();
        return returnValue;
      }
    }

    private static POPsPostBack SendRequest(object popsData, String url, string method)
    {
      string jsonData = JsonConvert.SerializeObject(popsData);

      // The payload is wrapped twice: its JSON is encrypted, and that ciphertext becomes the data
      // field of a second JSON object, which is sent as the body.
      string encryptedData = JsonConvert.SerializeObject(new POPsEncryptedQuery { data = EncryptDecrypt.Encrypt(jsonData) });

      // create request
      var ssoRequest = WebRequest.Create(url) as HttpWebRequest;
      ssoRequest.Method = method;
      ssoRequest.ContentType = "application/json";
      // ContentLength is taken from the body string's character count, and it has to be set before
      // GetRequestStream opens the stream.
      ssoRequest.ContentLength = encryptedData.Length;

      // create the stream object that write the json data to the request
      using (var sw = new StreamWriter(ssoRequest.GetRequestStream()))
      {
        sw.Write(encryptedData);
        sw.Close();
      }

      // exectue the request
      HttpWebResponse response = (HttpWebResponse)ssoRequest.GetResponse();


      // we will read data via the response stream
      using (StreamReader sr = new StreamReader(response.GetResponseStream()))
      {
        string returnValue = sr.ReadToEnd();
        sr.Close();

        // A reply body of the JSON literal null gives a null result, while malformed JSON throws.
        POPsPostBack resultBack = JsonConvert.DeserializeObject<POPsPostBack>(returnValue);
        return resultBack;
      }
    }


    /// <summary>
    /// Every caller in this class passes no argument, so they all resolve to Util.SERVICE_URL.
    /// </summary>
    private static string GetServiceURL(bool localService = false)
    {
      if (localService)
        return "http://localhost:63775/";
      else
        return Util.SERVICE_URL;
    }



    #endregion

  }
}
