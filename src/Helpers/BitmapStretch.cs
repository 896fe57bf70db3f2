/*
 * Stretch modes; AspectFit and AspectFill are aliases with the same values as Uniform and
 * UniformToFill.
 */
namespace InstaTemplate.Helpers
{
    public enum BitmapStretch
    {
        None,
        Fill,
        Uniform,
        UniformToFill,
        AspectFit = Uniform,
        AspectFill = UniformToFill
    }
}
