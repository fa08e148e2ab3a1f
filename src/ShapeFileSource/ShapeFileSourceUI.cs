namespace ShapeFileSource
{
    /// <summary>
    /// The name the ShapeFileSource.ShapeFileSource component gives its editor.
    /// </summary>
    public class ShapeFileSourceUI : GalvaDor.ShapeFileSourceUI
    {
    }
}
