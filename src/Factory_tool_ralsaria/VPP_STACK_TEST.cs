using System.Windows.Forms;
using Ivi.Visa.Interop;


namespace Factory_tool_ralsaria
{
}
