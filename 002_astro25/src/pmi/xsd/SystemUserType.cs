/*
 * Wraps an astro25.ralromex.com.SystemUserType held in AstroObject and exposes its domain, login
 * name and user name as editable properties that forward to that object's fields. A default
 * wrapper starts with its own fresh object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;


namespace pmi.xsd
{
  [Serializable()]
  public class SystemUserType
  {
    private object astroLock = new object();
    private astro25.ralromex.com.SystemUserType astroObject
      = new astro25.ralromex.com.SystemUserType();

    [Browsable(false), XmlIgnore]
    public astro25.ralromex.com.SystemUserType AstroObject
    {
      set
      {
        lock (astroLock)
        {
          astroObject = value;
        }
      }
      get
      {
        lock (astroLock)
        {
          return astroObject;
        }
      }
    }

    public SystemUserType()
    {
    }

    /// <summary>
    /// Adopts p rather than copying it, so changes through these properties show up in p.
    /// </summary>
    public SystemUserType(astro25.ralromex.com.SystemUserType p)
    {
      AstroObject = p;
    }

    /// <summary>
    /// CreateOnly(true) tags DomainName and UserLoginName alike; UserName lacks it.
    /// </summary>
    [DisplayName("Domain Name"), Description("Domain Name"), CreateOnly(true)]
    public string DomainName
    {
      get
      {
        return AstroObject.domainName;
      }

      set
      {
        AstroObject.domainName = value;
      }
    }

      [DisplayName("User Login Name"), Description("User Login Name"), CreateOnly(true)]
      public string UserLoginName
      {
          get
          {
              return AstroObject.userLoginName;
          }

          set
          {
              AstroObject.userLoginName = value;
          }
      }

    [DisplayName("User Name"), Description("User Name")]
    public string UserName
    {
      get
      {
        return AstroObject.userName;
      }

      set
      {
        AstroObject.userName = value;
      }
    }
  }
}
