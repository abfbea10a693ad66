/*
 * Checks and stores license keys on top of the System.ComponentModel licensing framework.
 * GenesisLicensedObject installs a GenesisLicenseContext as LicenseManager's current context and
 * calls LicenseManager.Validate. Validate reaches GenesisLicenseProvider.GetLicense through the
 * LicenseProvider attribute of the validated type, such as the one on GenesisLicensedObject.
 * GetLicense reads the saved key through the context, wraps it in a GenesisLicense, and throws
 * LicenseException when the key is empty. The context keeps each key in a text file named after
 * the type. After a successful check the key is written back, and a LicenseException goes to the
 * overridable HandleLicenseException.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.IO;
using Genesis;

namespace GenesisLicensing
{
    /// <summary>
    /// License object returned by GenesisLicenseProvider; it carries only the key string it was
    /// built with, and its Dispose(bool) hook does nothing.
    /// </summary>
    public class GenesisLicense : License
    {
        #region Class Variables
        private string licensekey;
        #endregion


        #region Constructors

        public override string LicenseKey
        {
            get
            {
                return licensekey;
            }
        }

        public GenesisLicense(string key)
			{
                licensekey = key;
			}

        /// <summary>
        /// Suppresses finalization, then calls the empty Dispose(bool) hook, so a subclass
        /// overriding Dispose(bool) receives disposing = true here.
        /// </summary>
        public override void Dispose()
        {
            GC.SuppressFinalize(this);
            Dispose(true);
        }

        public virtual void Dispose(bool disposing)
        {
        }

        #endregion
    }

    /// <summary>
    /// GenesisLicenseProvider
    /// Implementation of LicenseProvider
    /// </summary>
    /// <remarks>
    /// The model this is elaborating upon is:  http://msdn.microsoft.com/msdnmag/issues/01/08/cqa/cqa0108.asp
    /// </remarks>
    public class GenesisLicenseProvider : LicenseProvider
    {
                

        /// <summary>
        /// allowExceptions is never consulted: a rejected key always ends in a LicenseException,
        /// never a null return.
        /// </summary>
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {

            // The key comes from whatever LicenseContext LicenseManager passes in; with
            // GenesisLicenseContext installed, a missing .lic file yields an empty string and so a
            // rejection.
            GenesisLicense license = new GenesisLicense(context.GetSavedLicenseKey(type, Assembly.GetAssembly(type)));

            if (IsKeyValid(license.LicenseKey, type))
            {
                return (License) license;
            }
            else
            {
                // The rejected license is disposed before the throw, so no caller ever receives
                // it.
                license.Dispose();
                throw new LicenseException(type, instance, "Invalid License Key.");
            }
        }

        /// <summary>
        /// Checks presence only: a null type or a null or empty key fails, and any other key is
        /// accepted whatever its content.
        /// </summary>
        protected bool IsKeyValid(string key, Type type)
        {
            if (type == null)
            {
                return false;
            }

            if (String.IsNullOrEmpty(key))
            {
                return false;
            }

            return true; 

        }

    }
    /// <summary>
    /// Keeps each type's key in a file named after the type's full name plus ".lic". The
    /// resourceAssembly argument is not used when reading, and no assembly is involved when
    /// writing.
    /// </summary>
    public class GenesisLicenseContext : LicenseContext
    {
        #region Public Methods
        /// <summary>
        /// Example: for type Sample.Widget run with working directory C:\App, the key is read from
        /// C:\App\Sample.Widget.lic. Changing the working directory changes which file is found.
        /// </summary>
        public override string GetSavedLicenseKey(Type type, Assembly resourceAssembly)
        {
            //Workaround for Framework bug.
            if (string.Compare(type.ToString(), "SylaRen.FitLicense") == 0)
            {


                // For the one special-cased type name, the file lives in Genesis\GenWatch3 under
                // the user's Personal folder, independent of the working directory.
                string path2 = Environment.GetFolderPath(
                                    Environment.SpecialFolder.Personal) +
                                    @"\Genesis\GenWatch3\" + type.ToString() + ".lic";
                if (File.Exists(path2))
                {
                    using (StreamReader sr = new StreamReader(path2))
                    {
                        string templicenseKey = sr.ReadToEnd();
                        // Unlike the other branch, the file text is returned through
                        // Ciphers.Reveal rather than as read. SetSavedLicenseKey likewise runs
                        // this type's key through Ciphers before writing it.
                        return Ciphers.Reveal(templicenseKey);
                    }
                }
                else
                {
                    return string.Empty;
                }
        
            }
            else
            {

                string path = Environment.CurrentDirectory + @"\" + type.ToString() + ".lic";
                if (File.Exists(path))
                {
                    using (StreamReader sr = new StreamReader(path))
                    {
                        // ReadToEnd returns the whole file, including any trailing newline, and
                        // that text is used as the key unchanged.
                        return sr.ReadToEnd();
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Adds nothing to the base context; it returns whatever base.GetService gives for the
        /// requested type.
        /// </summary>
        public override object GetService(Type type)
        {
            object temp = base.GetService(type);
            return temp;
        }

        /// <summary>
        /// Writes to the same paths GetSavedLicenseKey reads, creating or overwriting the file.
        /// StreamWriter does not create folders, so Genesis\GenWatch3 must already exist for the
        /// special-cased type.
        /// </summary>
        public override void SetSavedLicenseKey(Type type, string key)
        {
            //There is a bug in framework 1.x and 2.x
            //where the calling assembly in the function
            //GetSavedLicenseKey is not the type that generated
            //the calling context object (for System.Windows.Forms.Design.TabControlDesigner in VS2005,
            //the Assembly is System.dll).
            //Workaround is to write out the license key in SetSavedLicenseKey, when type = FitLicense.
            if (string.Compare(type.ToString(), "SylaRen.FitLicense") == 0)
            {
                string path2 = Environment.GetFolderPath(
                Environment.SpecialFolder.Personal) + @"\Genesis\GenWatch3\" +
                type.ToString() + ".lic";

                using (StreamWriter sw = new StreamWriter(path2))
                {
                    sw.Write(Ciphers.Obfuscate(key));
                }
            }
            else
            {
                string path = Environment.CurrentDirectory +
                                    @"\" + type.ToString() + ".lic";

                using (StreamWriter sw = new StreamWriter(path))
                {
                    // Written exactly as given, with no newline added, so a later
                    // GetSavedLicenseKey returns the same string.
                    sw.Write(key);
                }
            }

        }
        #endregion

    }

    /// <summary>
    /// GenesisLicensedObject
    /// </summary>
    [LicenseProvider(typeof(GenesisLicenseProvider))]
    public class GenesisLicensedObject : IDisposable
    {
        #region Class Variables
        /// <summary>
        /// Set only after a successful Validate; it stays null when validation fails and
        /// HandleLicenseException absorbs the error.
        /// </summary>
        private GenesisLicense license;
        /// <summary>
        /// Each instance has its own context, but InitLicense installs it into the process-wide
        /// LicenseManager.CurrentContext.
        /// </summary>
        GenesisLicenseContext licensecontext = new GenesisLicenseContext();
        #endregion

        #region Constructors

        //http://forums.microsoft.com/MSDN/ShowPost.aspx?PostID=1032270&SiteID=1
        public GenesisLicensedObject()
        {
            // Validates the runtime type, so a subclass is checked under its own type name and
            // against its own .lic file.
            InitLicense(this.GetType(),this);
        }

        /// <summary>
        /// Validates the given type and instance instead of this object's own type, and the key
        /// file is then named after that type.
        /// </summary>
        public GenesisLicensedObject(Type type, object instance)
        {
            InitLicense(type, instance);
        }

        private void InitLicense(Type type, object instance)
        {
            try
            {
                // Must come before Validate so that GetLicense reads keys through this context's
                // file lookup.
                LicenseManager.CurrentContext = licensecontext;
                // Validate throws LicenseException when GetLicense rejects the key. The cast
                // assumes the type's provider returns a GenesisLicense.
                license = (GenesisLicense)LicenseManager.Validate(type, instance);
                // The key just read is written back, so every successful construction rewrites the
                // .lic file.
                licensecontext.SetSavedLicenseKey(type, license.LicenseKey);
            }
            catch (LicenseException lx)
            {
                // Only LicenseException is caught and routed here; a failing cast or file write
                // still leaves the constructor.
                HandleLicenseException(lx);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// HandleLicenseException
        /// </summary>
        /// <param name="lx"></param>
        public virtual void HandleLicenseException(LicenseException lx)
        {
            //Reserved
        }

        /// <summary>
        /// Suppresses finalization, then releases through Dispose(true), the same pattern as
        /// GenesisLicense.Dispose.
        /// </summary>
        public virtual void Dispose()
        {
            GC.SuppressFinalize(this);
            Dispose(true);
        }

        /// <summary>
        /// The held license is disposed only when disposing is true, and the field is then cleared
        /// so that a second call does nothing.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (license != null)
                {
                    license.Dispose();
                }
                license = null;
            }
        }
        #endregion
    }
}
