// Stand-in for NEbml's ReaderExtensions.LocateElement (NEbml.MkvTitleEdit.Matroska).
using NEbml.Core;

namespace NEbml.MkvTitleEdit.Matroska
{
    public static class ReaderExtensions
    {
        /// <summary>Reads forward at the current level until the element is found; false at the level's end.</summary>
        public static bool LocateElement(this EbmlReader reader, ElementDescriptor descriptor)
        {
            while (reader.ReadNext())
                if (reader.ElementId.EncodedValue == descriptor.Identifier.EncodedValue) return true;
            return false;
        }
    }
}
