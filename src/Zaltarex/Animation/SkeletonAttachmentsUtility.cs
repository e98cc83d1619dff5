using System.Collections.Generic;
using UnityEngine;

namespace Zaltarex.Animation
{
    /// <summary>
    /// Changes the attachments the skeleton beside it shows in its slots. A slot shows its setup
    /// attachment until another is set; a null attachment empties it.
    /// </summary>
    public class SkeletonAttachmentsUtility : MonoBehaviour
    {
        private readonly Dictionary<string, string> attachments = new Dictionary<string, string>();

        /// <summary>
        /// The attachments set, by slot; a slot not in it shows its setup attachment.
        /// </summary>
        public IReadOnlyDictionary<string, string> Attachments => attachments;

        public void SetAttachment(string slot, string attachment)
        {
            attachments[slot] = attachment;
        }

        public void ResetAttachment(string slot)
        {
            attachments.Remove(slot);
        }
    }
}
