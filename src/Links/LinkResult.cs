/*
 * Carries the outcome of a link operation as either a ChannelInfo on success or a formatted
 * message on failure. Success and failure are told apart by which of the two properties is
 * non-null, and default(LinkResult) has both null.
 */
using System.Globalization;


namespace WPFPageSwitch.Links {
    public struct LinkResult {
        public string message { get; private set; }
        public ChannelInfo? data { get; private set; }

        public static implicit operator LinkResult(ChannelInfo cset) {
            return new LinkResult {
                message = null,
                data = cset
            };
        }
        
        public static LinkResult Failure(string format, params object[] args) {
            return new LinkResult {
                message = string.Format(CultureInfo.CurrentCulture, format, args),
                data = null,
            };
        }

        public static LinkResult MissingLinkFailure(string type, uint ID) {
            return Failure("{0} {1:X8} is already scheduled for removal.", type, ID);
        }

        /// <summary>
        /// {1:X8} prints the ID as eight uppercase hex digits, so type "Switch" with ID 0x1A2B
        /// yields "Switch 00001A2B is already linked."
        /// </summary>
        public static LinkResult DuplicateLinkFailure(string type, uint ID) {
            return Failure("{0} {1:X8} is already linked.", type, ID);
        }

        public static LinkResult IncompatibleLinkFailure(string type, uint ID) {
            return
                Failure(
                        "{0} {1:X8} is not compatible with existing links for device ID {1:X8}. Delete existing links and try again.",
                        type, ID);
        }
    }
}
