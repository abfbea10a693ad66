using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using DrasaRex.Configuration;
using DrasaRex.Net.Poly;
using DrasaRex.CMAF;
using DrasaRex.Diagnostic;

namespace DrasaRex.Module
{
  /// <summary>
  /// A BaseNETModule can be used to create a .NET module
  /// </summary>
  public class BaseNETModule : Module
  {
    public bool TraceMessages = true;

    /// <summary>
    /// Edit Filter event
    /// </summary>
    public event CMAFFilterEditHandler EditFilter;
    /// <summary>
    /// The private PolyLibrary
    /// </summary>
    private PolyLibrary fLibrary = null;

    /// <summary>
    /// The Polylibrary to which the module is connected
    /// </summary>
    public PolyLibrary Library
    {
      set
      {
        if (fLibrary != value)
        {
          fLibrary = value;
          OnLibrary();
        }
      }
      get
      {
        return fLibrary;
      }
    }
    /// <summary>
    /// Create a new instance
    /// </summary>
    /// <param name="modulepath">The full path of the module</param>
    /// <returns>The new instance</returns>
    public static BaseNETModule Create(string modulepath)
    {
      return (BaseNETModule)Create(modulepath, "GETModule.NETModule");
    }
    /// <summary>
    /// Called when the module is opened
    /// </summary>
    public virtual void Open()
    {
    }

    /// <summary>
    /// Called when the module is closed
    /// </summary>
    public virtual void Close()
    {
    }
    /// <summary>
    /// Called when a message from the library needs to be send by the module
    /// </summary>
    public virtual void Send(ReceiveEventArgs data)
    {
    }
    /// <summary>
    /// Must be overriden to return the names of the supported commands.
    /// </summary>
    /// <returns>The command names</returns>
    public virtual string[] CommandNames()
    {
      return new string[] {};
    }
    /// <summary>
    /// Edit the command settings for one or more commands.
    /// </summary>
    /// <param name="settings">The Settings object containing the command parameters</param>
    /// <returns>A new command settings structure. The original Settings object passed may have been changed</returns>
    public virtual Settings EditCommand(Settings settings)
    {
      return settings;
    }
    /// <summary>
    /// Must be overriden to return the settings associated with a command.
    /// </summary>
    /// <param name="name">The command name</param>
    /// <returns>The command settings structure required for ExecuteCommand or EditCommand</returns>
    public virtual Settings GetCommand(string name)
    {
      return null;
    }
    /// <summary>
    /// Must be overriden to execute a command.
    /// </summary>
    /// <param name="command">The Settings object with the command parameters</param>
    /// <returns>The result of the command</returns>
    public virtual Settings ExecuteCommand(Settings command)
    {
      return null;
    }
    /// <summary>
    /// Initialize a Settings object with module dependent default values.
    /// </summary>
    /// <returns>The initialized Settings object</returns>
    public override Settings CreateSettings()
    {
      Settings settings = base.CreateSettings();
      CMAFUser defaultStream = new CMAFUser();
      defaultStream.Name = "*";
      defaultStream.Persistant = false;
      defaultStream.FilterData = string.Empty;
      settings["CMAF"] = CMAFUser.Translate(new CMAFUser[] { defaultStream });
      return settings;
    }
    /// <summary>
    /// Must be overridden to translate from the XmlSettings associated with this module to Settings
    /// </summary>
    /// <param name="XmlSettings">The XML data</param>
    /// <returns>The Settings object</returns>
    public virtual Settings TranslateToSettings(object[] XmlSettings)
    {
      return null;
    }
    /// <summary>
    /// Must be overriden to inject a message to the stream without updating the receive counter
    /// </summary>
    /// <param name="data">The array that needs to be injected</param>
    public virtual void Inject(byte[] data)
    {
    }
    /// <summary>
    /// Initialize the security settings of a module when validating data from the module fails. This method is meant
    /// for module that don't support the regular security listing (filters or lists). This method will be called when
    /// either of the checkboxes "Add Authority" or "Add Authority and Keys" are checked. It is called when the value
    /// of "Add Authority" has to be retrieved or before the dialog to edit the security settings is presented.
    /// </summary>
    /// <param name="account">The account</param>
    public virtual void InitializeSecurityRelatedIssues(string account)
    {
    }
    /// <summary>
    /// Called when the security settings edit button is pressed.
    /// </summary>
    /// <param name="sender">The sender</param>
    /// <param name="e">EventArgs</param>
    public void EditSecuritySettings(Object sender, System.EventArgs e)
    {
    }
    private void OnEditFilter(Object sender, CMAFFilterEditEventArgs e)
    {
      if (EditFilter != null)
      {
        EditFilter(this, e);
      }
    }
    /// <summary>
    /// Called when data has been received
    /// </summary>
    public event EventHandler<ReceiveEventArgs> Receive;
    /// <summary>
    /// Called when an exception has been caught
    /// </summary>
    public event EventHandler<ExceptionEventArgs> Exception;
    /// <summary>
    /// Called when the module is opening
    /// </summary>
    public event EventHandler<EventArgs> Opening;
    /// <summary>
    /// Called when the module is closing
    /// </summary>
    public event EventHandler<EventArgs> Closing;
    /// <summary>
    /// Called when a message from the library can be send. 
    /// </summary>
    public event EventHandler<MessageEventArgs> Message;

    protected void OnReceive(ReceiveEventArgs args)
    {
      if (Receive != null) Receive(this, args);
    }
    protected void OnException(ExceptionEventArgs args)
    {
      if (Exception != null) Exception(this, args);
    }
    protected void OnOpening(EventArgs args)
    {
      if (Opening != null) Opening(this, args);
    }
    protected void OnClosing(EventArgs args)
    {
      if (Closing != null) Closing(this, args);
    }
    protected void OnMessage(MessageEventArgs args)
    {
      if (Message != null) Message(this, args);
    }
    /// <summary>
    /// Is called when the library has changed. The overriden method should check if
    /// the required subscriptions exist in the library
    /// </summary>
    public virtual void OnLibrary()
    {
    }

    /// <summary>
    /// Publish the stream required for communicating with a data source
    /// or sink.
    /// </summary>
    /// <param name="title">The title under which the stream will be published</param>
    /// <param name="cmaf">The CMAF associated with the stream. By default it is required
    /// that an entry exists in the library for a module to receive messages published by another module. 
    /// In other words; CMAF1 must exist as an entry in the library for module n2 to receive a message from m1.</param>
    /// <returns>The PolyTitle object required to subscribe for messages using a callback</returns>
    protected PolyTitle Publish(string title, Settings cmaf)
    {
      PolyTitle t = null;
      if (fLibrary != null)
      {
        t = fLibrary.PublishTitle(title);
        CMAFUser[] cmafs = CMAFUser.Translate(cmaf);
        foreach (CMAFUser u in cmafs)
        {
          t.AddVersion(u.Name, u.Persistant, CMAFFilter(u.FilterData));
        }
      }
      return t;
    }
    /// <summary>
    /// Let the module decide wether a message shall be delivered to the 
    /// connected module or not. Filters added to the PublishedTitle or Subscription
    /// objects will always have precedence over the module defined filter.
    /// </summary>
    /// <param name="filterdata">An object or null</param>
    /// <returns>An object of type ICMAFFilter</returns>
    public virtual ICMAFFilter CMAFFilter(object filterdata)
    {
      return new DefaultCMAFFilter();
    }
    /// <summary>
    /// Get a list of local host ip addresses, including the IpV4 and IpV6 any addresses.
    /// </summary>
    /// <returns>The addresses as strings</returns>
    protected List<string> GetLocalAddresses()
    {
      List<string> addresses = new List<string>();
      addresses.Add(IpHelper.IpAddressToString(IPAddress.Any));
      addresses.Add(IpHelper.IpAddressToString(IPAddress.IPv6Any));
      System.Net.NetworkInformation.NetworkInterface[] interfaces =
        System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
      System.Net.NetworkInformation.IPInterfaceProperties properties;
      foreach (System.Net.NetworkInformation.NetworkInterface i in interfaces)
      {
        properties = i.GetIPProperties();
        foreach (System.Net.NetworkInformation.IPAddressInformation intip
          in properties.UnicastAddresses)
        {
          addresses.Add(IpHelper.IpAddressToString(intip.Address));
        }
      }
      return addresses;
    }
    public virtual void EnableTraceMessaging(bool b)
    {
      this.TraceMessages = b;
    }
    public void PrintTraceMessage(string s)
    {
      if (TraceMessages)System.Diagnostics.Trace.WriteLine(s);
    }
    public void PrintDebugMessage(string s)
    {
    }
  }
}
