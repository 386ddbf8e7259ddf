// Stand-in for NEbml's Matroska element table (NEbml.MkvTitleEdit.Matroska.MatroskaDtd): only the elements
// the program reads, with the ids and types of the Matroska specification. NEbml.Core does the reading.
using NEbml.Core;

namespace NEbml.MkvTitleEdit.Matroska
{
    public static class MatroskaDtd
    {
        public static readonly SegmentDesc Segment = new SegmentDesc(0x18538067);
        public static readonly TracksDesc Tracks = new TracksDesc(0x1654AE6B);

        public sealed class SegmentDesc : DTDBase.MasterElementDescriptor
        {
            public readonly SegmentInfoDesc Info = new SegmentInfoDesc(0x1549A966);

            internal SegmentDesc(long id) : base(id, "Segment") { }

            public sealed class SegmentInfoDesc : DTDBase.MasterElementDescriptor
            {
                public readonly ElementDescriptor Duration = new ElementDescriptor(0x4489L, "Duration", ElementType.Float);

                internal SegmentInfoDesc(long id) : base(id, "Info") { }
            }
        }

        public sealed class TracksDesc : DTDBase.MasterElementDescriptor
        {
            public readonly TrackEntryDesc TrackEntry = new TrackEntryDesc(0xAE);

            internal TracksDesc(long id) : base(id, "Tracks") { }

            public sealed class TrackEntryDesc : DTDBase.MasterElementDescriptor
            {
                public readonly ElementDescriptor TrackType = new ElementDescriptor(0x83L, "TrackType", ElementType.UnsignedInteger);
                public readonly ElementDescriptor FlagDefault = new ElementDescriptor(0x88L, "FlagDefault", ElementType.UnsignedInteger);
                public new readonly ElementDescriptor Name = new ElementDescriptor(0x536EL, "Name", ElementType.Utf8String);
                public readonly ElementDescriptor Language = new ElementDescriptor(0x22B59CL, "Language", ElementType.AsciiString);
                public readonly ElementDescriptor CodecID = new ElementDescriptor(0x86L, "CodecID", ElementType.AsciiString);
                public readonly ElementDescriptor CodecName = new ElementDescriptor(0x258688L, "CodecName", ElementType.Utf8String);
                public readonly VideoDesc Video = new VideoDesc(0xE0);
                public readonly AudioDesc Audio = new AudioDesc(0xE1);
                public readonly ContentEncodingsDesc ContentEncodings = new ContentEncodingsDesc(0x6D80);

                internal TrackEntryDesc(long id) : base(id, "TrackEntry") { }

                public sealed class VideoDesc : DTDBase.MasterElementDescriptor
                {
                    public readonly ElementDescriptor PixelWidth = new ElementDescriptor(0xB0L, "PixelWidth", ElementType.UnsignedInteger);
                    public readonly ElementDescriptor PixelHeight = new ElementDescriptor(0xBAL, "PixelHeight", ElementType.UnsignedInteger);
                    public readonly ElementDescriptor StereoMode = new ElementDescriptor(0x53B8L, "StereoMode", ElementType.UnsignedInteger);

                    internal VideoDesc(long id) : base(id, "Video") { }
                }

                public sealed class AudioDesc : DTDBase.MasterElementDescriptor
                {
                    public readonly ElementDescriptor Channels = new ElementDescriptor(0x9FL, "Channels", ElementType.UnsignedInteger);

                    internal AudioDesc(long id) : base(id, "Audio") { }
                }

                public sealed class ContentEncodingsDesc : DTDBase.MasterElementDescriptor
                {
                    internal ContentEncodingsDesc(long id) : base(id, "ContentEncodings") { }
                }
            }
        }
    }
}
