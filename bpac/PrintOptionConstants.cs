using System;
using System.Runtime.InteropServices;

namespace bpac
{
    /// <summary>
    /// constants bpoXXXXX
    /// オプションを指定する際の定数です。
    /// </summary>
    [Guid("90359d74-b7d9-467f-b938-3883f4cab582")]
    [ComVisible(true)]
    public enum PrintOptionConstants
    {
        /// <summary>
        /// The I default
        /// </summary>
        bpoDefault        = 0x0,
        /// <summary>
        /// The I automatic cut
        /// </summary>
        bpoAutoCut        = 0x1,
        /// <summary>
        /// The I cut pause
        /// </summary>
        bpoCutPause       = 0x2,
        /// <summary>
        /// The I cut mark
        /// </summary>
        bpoCutMark        = 0x2,
        /// <summary>
        /// The I mirroring
        /// </summary>
        bpoMirroring      = 0x4,
        /// <summary>
        /// The I color
        /// </summary>
        bpoColor          = 0x8,
        /// <summary>
        /// The I stamp
        /// </summary>
        bpoStamp          = 0x80,
        /// <summary>
        /// The I half cut
        /// </summary>
        bpoHalfCut        = 0x200,
        /// <summary>
        /// The I chain print
        /// </summary>
        bpoChainPrint     = 0x400,
        /// <summary>
        /// The I tail cut
        /// </summary>
        bpoTailCut        = 0x800,
        /// <summary>
        /// The I quality
        /// </summary>
        bpoQuality        = 0x10000,
        /// <summary>
        /// The I special tape
        /// </summary>
        bpoSpecialTape    = 0x80000,
        /// <summary>
        /// The I high speed
        /// </summary>
        bpoHighSpeed      = 0x1000000,
        /// <summary>
        /// The I high resolution
        /// </summary>
        bpoHighResolution = 0x2000000,
        /// <summary>
        /// The I cut at end
        /// </summary>
        bpoCutAtEnd       = 0x4000000,
        /// <summary>
        /// The I mono
        /// </summary>
        bpoMono           = 0x10000000,
        /// <summary>
        /// The I no cut
        /// </summary>
        bpoNoCut          = 0x10000000,
        /// <summary>
        /// The I identifier label
        /// </summary>
        bpoIdLabel        = 0x10000000,
        /// <summary>
        /// Rfid
        /// </summary>
        bpoRfid           = 0x20000000,
        /// <summary>
        /// The I continue
        /// </summary>
        bpoContinue       = 0x40000000,
    }
}
