/*
 * Declares a class with no state and only a parameterless constructor.
 */
using System.Windows.Forms;


namespace AhpCtrl.UndoRedo
{
    public class Redo
    {
        public Redo()
        {
        }


    }
}
