/*
 * Contract for filling a WPF FlowDocument from any data object.
 */
using System.Windows.Documents;

namespace EVDARIA.Meterbox.ShowWindows
{
    public interface IDocumentRenderer
    {
        void Render(FlowDocument doc, object data);
    }
}
