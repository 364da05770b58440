/*
 * A view model for the easy-mode selection with no state or commands.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace norvelio.ViewModel
{
    public class EazyModelSelection_ViewModel : ObservableObject
    {
        public EazyModelSelection_ViewModel()
        {
            
        }
    }
}
