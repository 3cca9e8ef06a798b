/*
 * Tests whether the Crystal Reports engine assembly with this strong name can be loaded: IsExists
 * returns 0 on success, 1 when the assembly file is not found, and 2 on any other load failure.
 */
using System;
using System.Reflection;

namespace Lorlalia.Util
{
    /// <summary>
    /// Leírás: Crystal Reports: Rendszer konfiguráció intézkedései
    /// </summary>
    public class CheckCrystalDecisions
    {
        public CheckCrystalDecisions()
        {
            
        }

        public int IsExists()
        {
            try
            {
                Assembly testAssembly = System.Reflection.Assembly.Load("CrystalDecisions.CrystalReports.Engine, Version=13.0.2000.0, Culture=neutral,PublicKeyToken=692fbea5521e1304");
                return 0;
            }
            catch (System.IO.FileNotFoundException)
            {
                return 1;
            }
            catch
            {
                return 2;
            }
        }
    }
}
