/*
 * Touch manipulation modes, ranging from none through panning, scaling and rotation variants.
 */
namespace InstaTemplate.Views
{
    public enum TouchManipulationMode
    {
        None,
        PanOnly,
        IsotropicScale,
        AnisotropicScale,
        ScaleRotate,
        ScaleDualRotate
    }
}
