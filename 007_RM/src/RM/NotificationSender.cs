/*
 * Declares a sender with public entry points for raw, toast and tile push notifications, each
 * taking a list of target URIs, plus private helpers that build payloads and send to a single URI.
 * NotificationType names those three kinds.
 */
namespace RM
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class NotificationSender
    {
        /// <summary>
        /// Public limit, in bytes, for a notification payload.
        /// </summary>
        public const int MAX_PAYLOAD_LENGTH = 1024;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendRawNotification(List<Uri> Uris, byte[] Payload)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendToastNotification(List<Uri> Uris, string message1, string message2)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendTileNotification(List<Uri> Uris, string BackgroundImageUri, int Count, string Title)
        {
        }

        /// <summary>
        /// Sends to one URI, with the type telling which kind of notification the payload holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SendMessage(Uri uri, byte[] payload, NotificationType type)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] PrepareToastPayload(object message1, object message2)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] PrepareTilePayload(object backgroundImageUri, int count, object title)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] PrepareRAWPayload(string data)
        {
            return null;
        }
    }

    /// <summary>
    /// The kinds of push notification the sender sends.
    /// </summary>
    public enum NotificationType
    {
        Raw,
        Toast,
        Tile
    }
}
