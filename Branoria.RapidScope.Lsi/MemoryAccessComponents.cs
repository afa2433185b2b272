/*
 * The four controls of one read or write row of the panel.
 */
using System.Windows.Forms;

namespace Branoria.RapidScope.Lsi
{
    public class MemoryAccessComponents
    {
        public ComboBox Address { get; }
        public ComboBox Size { get; }
        public TextBox Data { get; }
        public Button Button { get; }

        public MemoryAccessComponents(ComboBox address, ComboBox size, TextBox data, Button button)
        {
            Address = address;
            Size = size;
            Data = data;
            Button = button;
        }
    }
}
