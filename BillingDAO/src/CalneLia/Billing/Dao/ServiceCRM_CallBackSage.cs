/*
 * Declares an empty static class. The aliases bind Exception, FileInfo and WebException to their
 * System types ahead of any same-named type from imported namespaces.
 */
using DocumentFormat.OpenXml;
using Newtonsoft.Json;
using LanvaFen.Tools.Web;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Net;

using Exception = System.Exception;
using FileInfo = System.IO.FileInfo;
using WebException = System.Net.WebException;


namespace CalneLia.Billing.Dao
{
    public static class ServiceCRM_CallBackSage
    {
    }
}
