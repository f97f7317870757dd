/*
 * Matches a frame size against four known resolutions from 320x240 to 1920x1080 and builds the
 * list of aspect-ratio texts a video can be shown in. DAR reduces a size by its greatest common
 * divisor. GetResolutionMatches keeps only the known sizes with the frame's exact ratio, scores
 * them by width and groups them by definition. A size that is not in the table is wrapped in an
 * item with Id -1, so its DAR can still be read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RM;

namespace ResolutionDetector
{
    /// <summary>The definition a video resolution belongs to.</summary>
    public enum Resolution
    {
        Standard,
        StandardDefinition,
        HighDefinition,
        FullHighDefinition
    }

    /// <summary>A known video resolution.</summary>
    public class ResolutionItem
    {
        public ResolutionItem(int id, int width, int height, Resolution resolution, VideoResolutionType type)
        {
            Id = id;
            Width = width;
            Height = height;
            Resolution = resolution;
            Type = type;
        }

        public int Id { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public Resolution Resolution { get; private set; }
        public VideoResolutionType Type { get; private set; }

        /// <summary>The display aspect ratio, e.g. "4:3".</summary>
        public string DAR
        {
            get
            {
                // Euclid's algorithm leaves the greatest common divisor in a. For 1280x720 the
                // steps give remainders 560, 160, 80 and 0, so a ends at 80 and the result is
                // 16:9.
                int a = Width, b = Height;
                while (b != 0)
                {
                    int r = a % b;
                    a = b;
                    b = r;
                }
                return Width / a + ":" + Height / a;
            }
        }
    }

    public class ResolutionMatch
    {
        public int ResolutionId { get; set; }

        /// <summary>1 for the same size, less the further the sizes are apart.</summary>
        public double Score { get; set; }
    }

    public static class ResolutionLookup
    {
        internal static readonly ResolutionItem[] Items =
        {
            new ResolutionItem(0, 320, 240, Resolution.Standard, VideoResolutionType.Standard),
            new ResolutionItem(1, 640, 480, Resolution.StandardDefinition, VideoResolutionType.Advanced_StandarDefinition),
            new ResolutionItem(2, 1280, 720, Resolution.HighDefinition, VideoResolutionType.Advanced_HighDefinition),
            new ResolutionItem(3, 1920, 1080, Resolution.FullHighDefinition, VideoResolutionType.Advanced_FullHighDefinition),
        };

        /// <summary>The known resolutions with the aspect ratio of a frame, by definition.</summary>
        public static IDictionary<Resolution, ICollection<ResolutionMatch>> GetResolutionMatches(int width, int height)
        {
            var matches = new Dictionary<Resolution, ICollection<ResolutionMatch>>();
            // Cross-multiplying compares the ratios without division. For an 800x600 frame,
            // 640*600 and 480*800 are both 384000, so 640x480 matches, and so does 320x240.
            foreach (ResolutionItem item in Items.Where(i => i.Width * height == i.Height * width))
            {
                if (!matches.ContainsKey(item.Resolution))
                    matches[item.Resolution] = new List<ResolutionMatch>();
                // The score is the smaller width over the larger one: 640 against 800 gives 0.8. A
                // score of 1.0 means the widths are the same.
                matches[item.Resolution].Add(new ResolutionMatch { ResolutionId = item.Id, Score = (double)Math.Min(width, item.Width) / Math.Max(width, item.Width) });
            }
            return matches;
        }

        public static ResolutionItem GetVideoResolutionById(int id)
        {
            // Single throws for any id outside 0 to 3, including the -1 that
            // GetAspectRatioForResolutionWidthByPar gives an unknown size.
            return Items.Single(i => i.Id == id);
        }

        /// <summary>A frame of square pixels: its display aspect ratio is that of its size.</summary>
        public static ResolutionItem GetAspectRatioForResolutionWidthByPar(int width, int height)
        {
            ResolutionItem known = Items.FirstOrDefault(i => i.Width == width && i.Height == height);
            return known ?? new ResolutionItem(-1, width, height, Resolution.Standard, VideoResolutionType.Standard);
        }
    }

    public static class SetAllowedValues
    {
        /// <summary>The aspect ratios a video may be shown in: its own first, then those of the known resolutions.</summary>
        public static List<string> GetVideoRatioValues(ResolutionItem item)
        {
            // Distinct keeps the first occurrence, so the video's own ratio stays first. For
            // 640x480 the list is 4:3, then 16:9.
            return new[] { item.DAR }.Concat(ResolutionLookup.Items.Select(i => i.DAR)).Distinct().ToList();
        }
    }

    public static class OperatingSystemHelper
    {
        public static bool IsWindowsVistaOr7
        {
            // NT major version 6 with minor 0 or 1 covers Vista, 7 and their server editions.
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor <= 1; }
        }
    }
}
