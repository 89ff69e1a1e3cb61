/*
 * Supplies machine, user, application and directory information for the running Windows Forms
 * program. It reads it from Environment, Application and Dns each time a property is asked. Every
 * information property is virtual so a subclass can substitute its own values. The only stored
 * state is the MainForm reference, which starts null and is set by whoever owns the application
 * window. HostName is the one member that does network name resolution, and it turns any failure
 * into an empty string.
 */
using System;
using System.Net;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Applications.Informations
{
    public abstract class AgInformationProvider : IgInformationProvider
    {
        //--------//
        // MEMORY //
        //--------//
        private Form _mainForm;

        #region Constructors/Destructors

        //--------//
        // SYSTEM //
        //--------//
        protected AgInformationProvider()
        {
            InitializeInstance();
        }
        ~AgInformationProvider()
        {
        }

        #endregion

        #region Propertys

        //---------------------//
        // IG-MACHINE-INDORMER //
        //---------------------//
        public virtual string MachineName
        {
            get
            {
                // Read straight from Environment without DNS, whereas HostName goes through name
                // resolution, so the two values can differ.
                return Environment.MachineName;
            }
        }
        public virtual string HostName
        {
            get
            {
                // Stays empty if the local host resolves to no addresses, because the loop then
                // never runs.
                String name = "";

                try
                {
                    // Resolves the local host name to its address list first. The name actually
                    // returned comes from a second, reverse lookup.
                    IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());

                    foreach (IPAddress iPAddress in hostEntry.AddressList)
                    {
                        // Only the first address is reverse-resolved; the break ends the loop
                        // after it. Each read of HostName repeats both DNS lookups.
                        name = Dns.GetHostEntry(iPAddress).HostName;
                        break;                  
                    }
                }
                catch (Exception)
                {
                    // Any resolution failure is swallowed and reported as an empty string rather
                    // than an exception.
                    name = "";
                }

                return name;
            }
        }

        //--------------------//
        // IG-USER-INFORMATER //
        //--------------------//
        public virtual string LocalUserName
        {
            get
            {
                return Environment.UserName;
            }
        }
        public virtual string DomainUserName
        {
            get
            {
                return Environment.UserDomainName;
            }
        }

        //-----------------------//
        // IG-APPLICATION-INFORM //
        //-----------------------//
        public virtual string CompanyName
        {
            get
            {
                return Application.CompanyName;
            }
        }
        public virtual string ApplicationName
        {
            get
            {
                return Application.ProductName;
            }
        }
        public virtual string ApplicationVersion
        {
            get
            {
                return Application.ProductVersion;
            }
        }

        //-----------------------//
        // IG-DIRECTORY-INFORMER //
        //-----------------------//
        public virtual string ApplicationDirectory
        {
            get
            {
                // Directory and path values come from the WinForms Application class at each read
                // and are not cached here.
                return Application.StartupPath;
            }
        }
        public virtual string ApplicationPath
        {
            get
            {
                return Application.ExecutablePath;
            }
        }
        public virtual string CommonDataDirectory
        {
            get
            {
                return Application.CommonAppDataPath;
            }
        }
        public virtual string LocalUserDataDirectory
        {
            get
            {
                return Application.LocalUserAppDataPath;
            }
        }
        public virtual string UserDataDirectory
        {
            get
            {
                return Application.UserAppDataPath;
            }
        }

        //---------------------//
        // IG-APPLICATION-USER //
        //---------------------//
        public Form MainForm
        {
            get
            {
                return _mainForm;
            }
            // Plain assignment with no checks; the form is only referenced here, not created or
            // disposed.
            set
            {
                _mainForm = value;
            }
        }

        #endregion

        #region Methods

        //--------//
        // CREATE //
        //--------//
        private void InitializeInstance()
        {
            // MainForm stays null until a caller assigns it, so readers must allow for null.
            _mainForm = null;
        }

        #endregion
    }
}
