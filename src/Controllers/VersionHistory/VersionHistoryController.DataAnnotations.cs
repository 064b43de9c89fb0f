using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Web.Mvc;
using MelmeRen.Mvc.Repositories;
using MelmeRen.Mvc.Models;

namespace MelmeRen.Mvc.Controllers.VersionHistory
{
    /// <summary>
    /// Display labels for version history fields, kept as constants so they can be used in
    /// attributes, which accept only compile-time values.
    /// </summary>
    public class VersionHistoryDataAnnotations
    {
        ///////////////////////////////////////////////////////////////
        // Major Version
        ///////////////////////////////////////////////////////////////
        /// <summary>
        /// Metadata about the MajorVersion property
        /// </summary>
        public class MajorVersion
        {
            /// <summary>
            /// Label constants must stay const strings; a static readonly field could not be passed
            /// to a Display attribute.
            /// </summary>
            public class Display
            {
                /// <summary>
                /// User friendly label
                /// </summary>
                public const String Name = "Major version";
            }
        }


        ///////////////////////////////////////////////////////////////
        // Minor Version
        ///////////////////////////////////////////////////////////////
        /// <summary>
        /// Metadata about the MinorVersion property
        /// </summary>
        public class MinorVersion
        {
            /// <summary>
            /// Label text shown for the minor version; changing it changes every form and grid
            /// header that reads this constant.
            /// </summary>
            public class Display
            {
                /// <summary>
                /// User friendly label
                /// </summary>
                public const String Name = "Minor version";
            }
        }


        ///////////////////////////////////////////////////////////////
        // Point Version
        ///////////////////////////////////////////////////////////////
        /// <summary>
        /// Metadata about the PointVersion property
        /// </summary>
        public class PointVersion
        {
            /// <summary>
            /// Label text shown for the point version, the third number after major and minor.
            /// </summary>
            public class Display
            {
                /// <summary>
                /// User friendly label
                /// </summary>
                public const String Name = "Point version";
            }
        }


        ///////////////////////////////////////////////////////////////
        // Release Date
        ///////////////////////////////////////////////////////////////
        /// <summary>
        /// Metadata about the ReleaseDate property
        /// </summary>
        public class ReleaseDate
        {
            /// <summary>
            /// Label text shown for the release date field.
            /// </summary>
            public class Display
            {
                /// <summary>
                /// User friendly label
                /// </summary>
                public const String Name = "Release date";
            }
        }


        ///////////////////////////////////////////////////////////////
        // Release Notes
        ///////////////////////////////////////////////////////////////
        /// <summary>
        /// Metadata about the ReleaseNotes property
        /// </summary>
        public class ReleaseNotes
        {
            /// <summary>
            /// Label text shown for the release notes field.
            /// </summary>
            public class Display
            {
                /// <summary>
                /// User friendly label
                /// </summary>
                public const String Name = "Release notes";
            }
        }
    }
}
