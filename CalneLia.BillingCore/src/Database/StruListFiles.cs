/*
 * Pairs a file-name list with a count that the code does not keep in step with the list;
 * Initialize must run first.
 */
using System.Collections.Generic;

namespace CalneLia.BillingCore.Database
{
public class StruListFiles
{
 public int  lNbreFiles;
public List<string> szTabNameFile;


public void  Initialize()
{ 
  szTabNameFile = new List<string>();
  lNbreFiles = 0;
}
}
}
