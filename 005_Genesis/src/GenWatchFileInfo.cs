using System;
using System.Reflection;
using System.Resources;
using System.Security.Permissions;

[assembly: AssemblyProduct(Genesis.GenWatchFileInfo.Product)]
[assembly: AssemblyConfiguration(Genesis.GenWatchFileInfo.Configuration)]
[assembly: AssemblyCompany(Genesis.GenWatchFileInfo.Company)]
[assembly: AssemblyCopyright(Genesis.GenWatchFileInfo.CopyRight)]
[assembly: AssemblyTrademark(Genesis.GenWatchFileInfo.Trademark)]
[assembly: AssemblyCulture(Genesis.GenWatchFileInfo.Culture)]
[assembly: AssemblyVersion(Genesis.GenWatchFileInfo.Version)]
[assembly: AssemblyFileVersion(Genesis.GenWatchFileInfo.FileVersion)]
[assembly: NeutralResourcesLanguage(Genesis.GenWatchFileInfo.NeutralLanguage)]

[assembly: SecurityPermission(SecurityAction.RequestMinimum, UnmanagedCode=true)]

namespace Genesis
{

  /// <summary>
  /// Constants for use with versioning a release.
  /// </summary>
  public static class GenWatchFileInfo
  {
    
    #region Informational Assembly Attribute Information

    /// <summary>
    /// Gets GenWatchFileInfo Configuration information.
    /// </summary>
    public const string Configuration            = "";
    /// <summary>
    /// Gets GenWatchFileInfo Company information.
    /// </summary>
    public const string Company                  = "Fabrikam Radio International Co., Inc.";
    /// <summary>
    /// Gets GenWatchFileInfo Product information.
    /// </summary>
    public const string Product                  = "GenWatch3®";
    /// <summary>
    /// Gets GenWatchFileInfo CopyRight information.
    /// </summary>
    public const string CopyRight                = "Copyright © 1997-2015 Fabrikam Radio Co., Inc." + "\r\n" +
    																							 "This product uses Motorola licensed technology." + "\r\n" +
    																							 "Warning:  This program is protected by copyright law.  Unauthorized" + "\r\n" +
                                          			"usage and reproduction is prohibited.  Violators will be prosecuted.";
    /// <summary>
    /// Gets GenWatchFileInfo Trademark information.
    /// </summary>
    public const string Trademark                = "";
    /// <summary>
    /// Gets GenWatchFileInfo Culture information.
    /// </summary>
    public const string Culture                  = "";
    
    #endregion
    
    #region Assembly Attribute Information

    /// <summary>
    /// Gets GenWatchFileInfo Version information.
    /// </summary>
    public const string Version            = "2.11.17.2";
    /// <summary>
    /// Gets GenWatchFileInfo FileVersion information.
    /// </summary>
    public const string FileVersion     = "2.11.17.2";
    /// <summary>
    /// Gets GenWatchFileInfo NeutralLanguage information.
    /// </summary>
    public const string NeutralLanguage     = "en-US";

    #endregion

    #region Local Application Version Constants

    /// <summary>
    /// Gets GenWatchFileInfo DemoBrand information.
    /// </summary>
    public const string DemoBrand                  = "Genesis";
    /// <summary>
    /// Gets GenWatchFileInfo Mode information.
    /// </summary>
    public const Modes Mode                  = Modes.Release;
    /// <summary>
    /// Gets GenWatchFileInfo IsDemo information.
    /// </summary>
    public const bool IsDemo                 = false;
    /// <summary>
    /// Gets GenWatchFileInfo IsBeta information.
    /// </summary>
    public const bool IsBeta                 = false;
    /// <summary>
    /// Gets GenWatchFileInfo IsAlpha information.
    /// </summary>
    public const bool IsAlpha                = false;
    /// <summary>
    /// Gets GenWatchFileInfo ComVisible information.
    /// </summary>
    public const bool ComVisible             = false;

    #region Other ENUM Constants
      public enum Modes
      {
        Release,       
        Demo,   
        Beta,           
        Alpha  
      }
    #endregion
    #endregion

  }
}
