/*
 * Works out which link types a device's current channel assignment holds, and the assignment that
 * results from adding or removing one link. EnumerateLinks, AddLink and RemoveLink override
 * LinkTable members. Each takes the device ID, the EEP and the current ChannelInfo, and changes no
 * field here. Each returns a summary, a new ChannelInfo or a LinkResult failure. The same channel
 * bytes are used throughout: 0xFF for a whole-device link, 0x00 for the right dual-rocker half,
 * 0x01 for the left half, {0x00, 0x01} for both halves, and a default ChannelInfo for no link.
 */
using System;

namespace WPFPageSwitch.Links
{
    public class LinkTableV38 : LinkTable
    {
        /// <summary>
        /// owner is dereferenced in the base-call argument, so it must be non-null, and the table
        /// capacity comes from its getMaxInboundLinkTableSize before the base constructor runs.
        /// </summary>
        public LinkTableV38(PhyController owner)
            :base(owner, owner.getMaxInboundLinkTableSize())
        {
        }

        /// <summary>
        /// Decodes a stored channel assignment back into the link types it represents, using the
        /// EEP to decide whether 0xFF means a single rocker or a general link.
        /// </summary>
        protected override LinkType[] EnumerateLinks(UInt32 ID, UInt32 EEP, ChannelInfo ch)
        {
            // A default channel means nothing is linked, so the summary is built with no link
            // types.
            if (ch == default(ChannelInfo))
            {
                return LinkTypeSummary();
            }
            else if (EEP == 0xF60202)
            {
                // Only EEP 0xF60202 splits channels into rocker halves, and here 0xFF reads as one
                // single-rocker link covering the whole device.
                if (ch == new ChannelInfo(0xFF))
                {
                    return LinkTypeSummary(LinkType.SingleRocker);
                }
                else if (ch == new ChannelInfo(0xFF) || ch == new ChannelInfo(0x00, 0x01))
                {
                    return LinkTypeSummary(LinkType.DualRockerLeft, LinkType.DualRockerRight);
                }
                else if (ch == new ChannelInfo(0x00))
                {
                    // Channel 0x00 alone is the right half and 0x01 alone is the left half,
                    // mirroring what AddLink assigns.
                    return LinkTypeSummary(LinkType.DualRockerRight);
                }
                else if (ch == new ChannelInfo(0x01))
                {
                    return LinkTypeSummary(LinkType.DualRockerLeft);
                }
                else
                {
                    return LinkTypeSummary(LinkType.Error);
                }
            }
            else if (ch == new ChannelInfo(0xFF))
            {
                // For any other EEP only the whole-device channel 0xFF is meaningful, and any
                // other value is reported as Error.
                return LinkTypeSummary(LinkType.General);
            }
            else
            {
                return LinkTypeSummary(LinkType.Error);
            }
        }

        /// <summary>
        /// Returns the channel assignment after adding type to ch; a ChannelInfo is returned where
        /// a LinkResult is declared, so it passes through an implicit conversion. Example: adding
        /// DualRockerLeft to {0x00} yields {0x00, 0x01}.
        /// </summary>
        protected override LinkResult AddLink(UInt32 ID, UInt32 EEP, LinkType type, ChannelInfo ch)
        {
            switch (type)
            {
                case LinkType.SingleRocker:
                    if (ch == default(ChannelInfo))
                    {
                        return new ChannelInfo(new byte[] { 0xFF });
                    }
                    else if (ch == new ChannelInfo(0xFF))
                    {
                        // Adding the same whole-device link again is a duplicate, while any
                        // half-rocker channel conflicts with it and is reported as incompatible.
                        return LinkResult.DuplicateLinkFailure("Single Rocker", ID);
                    }
                    else
                    {
                        return LinkResult.IncompatibleLinkFailure("Single Rocker", ID);                        
                    }

                case LinkType.DualRockerLeft:
                    if (ch == default(ChannelInfo))
                    {
                        // The left half uses channel 0x01 when nothing is linked yet.
                        return new ChannelInfo(0x01);
                    }
                    else if (ch == new ChannelInfo(0x00))
                    {
                        return new ChannelInfo(new byte[] { 0x00, 0x01 });
                    }
                    else if (ch == new ChannelInfo(0x01) || ch == new ChannelInfo(new byte[] { 0x00, 0x01 }) || ch == new ChannelInfo(0xFF))
                    {
                        // 0xFF counts as a duplicate here, since it already covers both halves.
                        return LinkResult.DuplicateLinkFailure("Dual Rocker Left", ID);
                    }
                    else
                    {
                        return LinkResult.IncompatibleLinkFailure("Dual Rocker Left", ID);
                    }

                case LinkType.DualRockerRight:
                    if (ch == default(ChannelInfo))
                    {
                        return new ChannelInfo(0x00);
                    }
                    else if (ch == new ChannelInfo(0x01))
                    {
                        return new ChannelInfo(new byte[] { 0x00, 0x01 });
                    }
                    else if (ch == new ChannelInfo(0x00) || ch == new ChannelInfo(new byte[] { 0x00, 0x01 }) || ch == new ChannelInfo(0xFF))
                    {
                        return LinkResult.DuplicateLinkFailure("Dual Rocker Right", ID);
                    }
                    else
                    {
                        return LinkResult.IncompatibleLinkFailure("Dual Rocker Right", ID);
                    }

                case LinkType.General:
                    if (ch == default(ChannelInfo))
                    {
                        return new ChannelInfo(0xFF);
                    }
                    else if (ch == new ChannelInfo(0xFF))
                    {
                        // General links are labelled "Sensor" in user-facing failure messages.
                        return LinkResult.DuplicateLinkFailure("Sensor", ID);
                    }
                    else
                    {
                        return LinkResult.IncompatibleLinkFailure("Sensor", ID);
                    }


                default:
                    // Any other type, including Error, cannot be added and gets a generic failure.
                    return LinkResult.Failure("Internal error. Please restart Navigan and try again. If this problem persists, contact RenleZo for assistance.");
            }
        }

        /// <summary>
        /// Returns the channel assignment left after removing type from ch. Example: removing
        /// DualRockerLeft from {0x00, 0x01}, or from 0xFF, leaves {0x00}, the right half.
        /// </summary>
        protected override LinkResult RemoveLink(UInt32 ID, UInt32 EEP, LinkType type, ChannelInfo ch)
        {
            switch (type)
            {
                case LinkType.SingleRocker:
                    if (ch == new ChannelInfo(0xFF))
                    {
                        return default(ChannelInfo);
                    }
                    else if(ch == default(ChannelInfo))
                    {
                        // Removing from an empty channel reports the link as missing.
                        return LinkResult.MissingLinkFailure("Single Rocker", ID);
                    }
                    else
                    {
                        // Any other channel value is cleared to no link.
                        return default(ChannelInfo);
                    }

                case LinkType.DualRockerLeft:
                    if (ch == new ChannelInfo(0x01))
                    {
                        return default(ChannelInfo);
                    }
                    else if (ch == new ChannelInfo(new byte[] { 0x00, 0x01 }) || ch == new ChannelInfo(0xFF))
                    {
                        return new ChannelInfo(new byte[] { 0 });
                    }
                    else if (ch == default(ChannelInfo) || ch == new ChannelInfo(new byte[] { 0 }))
                    {
                        // The remaining right half {0x00} or an empty channel means the left link
                        // isn't present.
                        return LinkResult.MissingLinkFailure("Dual Rocker Left", ID);
                    }
                    else
                    {
                        return default(ChannelInfo);
                    }

                case LinkType.DualRockerRight:
                    if (ch == new ChannelInfo(0x00))
                    {
                        return default(ChannelInfo);
                    }
                    else if (ch == new ChannelInfo(new byte[] { 0x00, 0x01 }) || ch == new ChannelInfo(0xFF))
                    {
                        // Removing the right half keeps only the left channel 0x01.
                        return new ChannelInfo(new byte[] { 0x01 });
                    }
                    else if (ch == default(ChannelInfo) || ch == new ChannelInfo(new byte[] { 0x01 }))
                    {
                        return LinkResult.MissingLinkFailure("Dual Rocker Right", ID);
                    }
                    else
                    {
                        return default(ChannelInfo);
                    }

                case LinkType.General:
                    if (ch == new ChannelInfo(0xFF))
                    {
                        return default(ChannelInfo);
                    }
                    else if (ch == default(ChannelInfo))
                    {
                        return LinkResult.MissingLinkFailure("Sensor", ID);
                    }
                    else
                    {
                        return default(ChannelInfo);
                    }

                case LinkType.Error:
                    // An Error-typed link is removed by clearing the channel entirely.
                    return default(ChannelInfo);
                
                default:
                    return LinkResult.Failure("Internal error. Please restart Navigan and try again. If this problem persists, contact RenleZo for assistance.");
            }
        }
    }
}
