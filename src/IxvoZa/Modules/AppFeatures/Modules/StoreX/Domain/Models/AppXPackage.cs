/*
 * Describes one store package: identity, catalog details, download and integrity data, local file
 * location and applicability. Strings start empty and numbers at zero, so unset values are never
 * null unless null is assigned. A few members are computed from others on each read.
 */
using System;
using App.Views;

namespace IxvoZa.Modules.AppFeatures.Modules.StoreX.Domain.Models
{
    public class AppXPackage
    {
        public string ProductId
        {
            get;
            set;
        } = string.Empty;


        public string Name
        {
            get;
            set;
        } = string.Empty;


        public string PackageIdentityName
        {
            get;
            set;
        } = string.Empty;


        public string PackageFamilyName
        {
            get;
            set;
        } = string.Empty;


        public string Version
        {
            get;
            set;
        } = string.Empty;


        public string Architecture
        {
            get;
            set;
        } = string.Empty;


        public string Publisher
        {
            get;
            set;
        } = string.Empty;


        public string Description
        {
            get;
            set;
        } = string.Empty;


        public string IconUrl
        {
            get;
            set;
        } = string.Empty;


        public double Size
        {
            get;
            set;
        } = 0.0;


        public double Price
        {
            get;
            set;
        } = 0.0;


        public double AverageRating
        {
            get;
            set;
        } = 0.0;


        public bool IsInstalled
        {
            get;
            set;
        } = false;


        public ModuleKind Type
        {
            get;
            set;
        }

        public string FullName => PackageIdentityName + "_" + Version + "_" + Architecture;

        /// <summary>
        /// True only for a strictly positive price; zero and negative prices count as free.
        /// </summary>
        public bool IsPaid => Price > 0.0;

        public string DownloadUrl
        {
            get;
            set;
        } = string.Empty;


        public string ExpectedDigest
        {
            get;
            set;
        } = string.Empty;


        public string DigestAlgorithm
        {
            get;
            set;
        } = string.Empty;


        public long ExpectedSize
        {
            get;
            set;
        } = 0L;


        public string LocalPath
        {
            get;
            set;
        } = string.Empty;


        public string FileExtension
        {
            get;
            set;
        } = string.Empty;


        public bool HasCatalogDetails
        {
            get;
            set;
        } = false;


        /// <summary>
        /// DateTime.MinValue marks a package whose catalog check time was never set.
        /// </summary>
        public DateTime CatalogCheckedUtc
        {
            get;
            set;
        } = DateTime.MinValue;


        /// <summary>
        /// True for packages known from catalog details but not installed.
        /// </summary>
        public bool IsLibrary => !IsInstalled && HasCatalogDetails;

        public bool HasPackageMetadata
        {
            get;
            set;
        } = false;


        /// <summary>
        /// Each package gets its own PackageApplicability instance.
        /// </summary>
        public PackageApplicability Applicability
        {
            get;
            set;
        } = new PackageApplicability();

    }
}
