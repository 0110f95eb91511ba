// Stand-in for the WinFormAnimation library (not served by any registry here): only the easing
// function names the project's designers pick (Dialog_SimulationOption.Designer.cs).
namespace WinFormAnimation
{
    public enum KnownAnimationFunctions
    {
        None,
        Linear,
        CircularEaseInOut,
    }
}
