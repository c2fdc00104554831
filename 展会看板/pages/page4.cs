/*
 * Dashboard form (UIForm) whose whole layout comes from the designer-generated
 * InitializeComponent.
 */
using Sunny.UI;
namespace 展会看板.pages
{
public partial class page4 : UIForm
{
    public page4()
    {
        // Creates and assigns every control field, so it must run before any of them is used.
        InitializeComponent();
    }
}
}
