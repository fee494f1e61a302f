/*
 * Maps three JSON keys onto properties whose names differ from the keys; a missing key leaves 0 or
 * null.
 */
using Newtonsoft.Json;

namespace CalneLia.BillingCore.Database
{
public class VersionsBaseSql
{
    #region Property

[JsonProperty(PropertyName = "alNoVersionMaxGestCab")]
public int NoVersionMaxGestCab
{ get; set; }
[JsonProperty(PropertyName = "alNoVersionMaxFinLIB")]
 public int NoVersionMaxFinLIB
{ get; set; }
 
[JsonProperty(PropertyName = "aszVersionFacturXGenExe")]
 public string VersionFacturXGenExe
{ get; set; }

 #endregion //Property
}
}
