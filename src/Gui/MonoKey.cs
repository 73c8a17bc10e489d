/*
 * Process-wide holder of the last key pressed, fed by whichever forms subscribe its two handlers
 * and read through the lazily created Instance.
 */
using System.Windows.Forms;

namespace OpenPianoSchematico.Gui
{
    public class MonoKey
    {
        private static MonoKey instance;
        public Keys Key { get; private set; }

        private MonoKey()
        {

        }

        public static MonoKey Instance
        {
            get
            {
                if(instance == null) { instance = new MonoKey(); }
                return instance;
            }
        }

        public void on_key_down(object sender, KeyEventArgs e)
        {
            this.Key = e.KeyCode;
        }

        public void on_key_up(object sender, KeyEventArgs e)
        {
            // Any release resets Key to OemSemicolon, whichever key went up, so with two keys held
            // the first release clears the other.
            this.Key = Keys.OemSemicolon;
        }
    }
}
