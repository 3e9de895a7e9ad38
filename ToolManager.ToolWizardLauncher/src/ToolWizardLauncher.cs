/*
 * Creates and starts an application server and reports its state to native code. initialize adds
 * an assembly resolver to the current app domain, then builds the server with the current
 * licensing type and passes stateChanged as its callback. stateChanged reports Fail or Success
 * natively, depending only on whether the server field is set. m_open sets the licensing type that
 * initialize later hands to the server.
 */
using System;
using MastercamExtensions;
using System.Windows.Forms;
using AppFacade.ToolManagerSvc;
using System.IO;
using System.Reflection;

namespace ToolManager.ToolWizardLauncher
{
    public partial class ToolWizardLauncher
    {
        private ApplicationServer appServer;

        static int m_open(int param)
        {
            ExtensionConfiguration.LicensingType = ExtensionLicenseType.MastercamDesignMill;
            // m_open returns 0 for any input; a nonzero param is passed on as true.
            setOpenFailed(param != 0);

            return 0;
        }

        public void stateChanged()
        {
            OpenResult result;

            if (this.appServer == null)
            {
                result = OpenResult.Fail;
            }
            else
            {
                result = OpenResult.Success;
            }

            ToolWizardLauncherNative.isOpening((int)result);
        }

        public bool initialize()
        {
            ExceptionHandler.DisplayErrorMessages = false;

            // The resolver is added before the server is built, so assemblies needed while it is
            // constructed and started can be found.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(Handle_AssemblyResolve);

            try
            {
                // Moved into a try block instead of using a class initializer because the class initializer kept failing
                this.appServer = new ApplicationServer(ExtensionConfiguration.LicensingType, this.stateChanged);
                this.appServer.Start();
            }
            catch (Exception exception)
            {
                ExceptionHandler.ReportException("launchToolWizardApplication", exception);
            }

            // If the constructor throws, the field keeps its earlier value, null on a first call,
            // and false is returned. If Start throws, the field is already set and true is
            // returned.
            return this.appServer != null;
        }

        private static Assembly Handle_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly assembly = null;
            string path = null;

            string fullPath = null;
            AssemblyName assemblyName = null;

            try
            {         
                assembly = Assembly.GetExecutingAssembly();
                if (assembly != null)
                {
                    // Only requests made by this assembly are handled, unless useDevLocation is
                    // set.
                    if (useDevLocation || assembly == args.RequestingAssembly)
                    {
                        assemblyName = new AssemblyName(args.Name);
                        path = Path.GetDirectoryName(assembly.Location);

                        fullPath = Path.Combine(path, assemblyName.Name) + ".dll";
                        if (File.Exists(fullPath))
                        {
                            return Assembly.LoadFrom(fullPath);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ExceptionHandler.ReportException("Handle_AssemblyResolve", exc);
            }

            // Null tells the runtime that this handler did not supply the assembly.
            return null;
        }
    }
}
