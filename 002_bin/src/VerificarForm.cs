/*
 * Looks for an open form of the argument's runtime type; if one is found, restores, raises and
 * activates it and returns true, otherwise returns false.
 */
using System.Windows.Forms;

namespace CyneNia
{
    public static class VerificarForm
    {

        public static bool FormJaBerto(Form _form)
        {
            FormCollection fc = Application.OpenForms;
            foreach (Form f in fc)
            {
                if (f.GetType() == _form.GetType())
                {
                    f.WindowState = FormWindowState.Normal;
                    f.BringToFront();
                    f.Activate();
                    return true;
                }
            }

            return false;

        }
    }
}
