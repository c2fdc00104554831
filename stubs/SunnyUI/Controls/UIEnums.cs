// Stand-in for Sunny.UI (not served by NuGet): the enums the code uses.
namespace Sunny.UI
{
    public enum UIStyle { Custom, Blue, Green, Orange, Red, Black, LayuiGreen, Colorful }

    public enum UIDropDownStyle { DropDown, DropDownList }

    public enum UILightState { On, Off }
}
