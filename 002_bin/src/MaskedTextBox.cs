/*
 * Restricts a TextBox to input shaped by a mask string: each '#' accepts one digit, and any other
 * mask character is inserted literally. OnKeyPress builds the new text itself and moves the caret
 * to the end. OnKeyDown handles Backspace itself, removing text and repositioning the caret, so
 * every edit passes through these two overrides.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CyneNia
{
    public class MaskedTextBox : System.Windows.Forms.TextBox
    {
        // Inicializa a máscara a ser utilizada
        private string mask = null;

        /// <summary>
        /// Setting the mask clears the text, so typing starts again from mask position zero.
        /// </summary>
        public string Mask
        {
            set
            {
                mask = value;
                this.Text = "";
            }
            get
            {
                return mask;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!string.IsNullOrEmpty(Mask))
            {
                e.Handled = true;
                string theText = this.Text;
                bool saiLoop = false;

                // The walk starts at the caret but appends to the whole text, so it expects the
                // caret at the end. For example, with mask "##/##", text "12" and key '3', it
                // appends '/' and then '3', giving "12/3". A non-digit at a '#' returns and leaves
                // the text unchanged.
                for (int i = this.SelectionStart; i < mask.Length; i++)
                {
                    switch (mask[i].ToString())
                    {
                        case "#"://número
                            if (Char.IsDigit(e.KeyChar))
                            {
                                theText += e.KeyChar.ToString();
                                saiLoop = true;
                            }
                            else
                                return;
                            break;
                        default:
                            theText += mask[i].ToString();
                            break;
                    }

                    if (saiLoop)
                    {
                        break;
                    }
                }

                this.Text = theText;
                this.SelectionStart = this.Text.Length;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Back)
            {
                // With no selection, the one character before the caret is removed; with a
                // selection, the selected run is removed. At caret 0, Remove gets index -1 and
                // throws, and the empty catch absorbs it.
                int posicaoBackSpce = (e.KeyCode == System.Windows.Forms.Keys.Back && this.SelectionLength == 0) ? (this.SelectionStart - 1) : this.SelectionStart;
                int removerQdade = (this.SelectionLength == 0) ? 1 : this.SelectionLength;

                try
                {
                    // Ação de retirar um item da caixa de texto MaskedTextBox
                    this.Text = this.Text.Remove(posicaoBackSpce, removerQdade);
                }
                catch (Exception)
                {
                }


                this.SelectionStart = (posicaoBackSpce > 0) ? posicaoBackSpce : 0;
                // Suppressing KeyPress keeps OnKeyPress from treating Backspace as a typed
                // character.
                e.SuppressKeyPress = true;

            }
            else
                e.Handled = true;
        }
    }
}
