/*
 * Describes one version history row for display: the major, minor and point version numbers, the
 * release notes and the release date. Display attributes give the labels shown in place of the
 * property names.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AutoMapper;
using MelmeRen.Models;

namespace MelmeRen.Mvc.Controllers.VersionHistory
{
    public class IndexItemViewModel
    {
        [Display(Name = "Major version")]
        public int MajorVersion { get; set; }
        
        [Display(Name = "Minor version")]
        public int MinorVersion { get; set; }
        
        [Display(Name = "Point version")]
        public int PointVersion { get; set; }
        
        [Display(Name = "Release notes")]
        public string ReleaseNotes { get; set; }
        
        [Display(Name = "Release date")]
        public DateTime ReleaseDate { get; set; }
    }
}
