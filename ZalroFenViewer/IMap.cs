namespace ZalroFenViewer
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A map of the scene: a named group of layers.
    /// </summary>
    [ComImport]
    [Guid("3ED5BCE6-026B-4B9C-AF80-0E23C4FDA09F")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IMap
    {
        [DispId(1)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(2)]
        LayerCollection Layers { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// The interface maps are handed out as; there is no creatable map class.
    /// </summary>
    [ComImport]
    [Guid("3ED5BCE6-026B-4B9C-AF80-0E23C4FDA09F")]
    public interface Map : IMap
    {
    }
}
