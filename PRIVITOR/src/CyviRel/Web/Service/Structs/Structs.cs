/*
 * Builds serializable web-service data holders from CyviRelAPI objects: version comments, session
 * permissions and an RSA public key. Each type's converting constructor reads its source once and
 * stores the results in public fields. The parameterless constructors leave every field at its
 * default.
 */
using System;
using System.Net.NetworkInformation;
using System.Collections.Generic;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// Object detailing comments made on a versioned object during the assignments process.
    /// </summary>
    [Serializable]
    public class VersionComment
    {

        public PropertyValue LastModifiedBy;
        public PropertyValue StatusChanged;
        public PropertyValue Comment;
        public ObjVer ObjVer;

        
        /// <summary>
        /// Wraps each part of the API comment in a new local object, and the source's
        /// VersionComment member becomes Comment. A null argument throws NullReferenceException on
        /// the first member access.
        /// </summary>
        public VersionComment(CyviRelAPI.VersionComment comment)
        {
            LastModifiedBy = new PropertyValue(comment.LastModifiedBy);
            StatusChanged = new PropertyValue(comment.StatusChanged);
            Comment = new PropertyValue(comment.VersionComment);
            this.ObjVer = new ObjVer(comment.ObjVer);
            
        }

        public VersionComment() {
        
        }
        /// <summary>
        /// Converts VersionComment-objects contained in a CyviRel structure to actual VersionComment objects for Web Services.
        /// </summary>
        /// <param name="mfComments">CyviRel collection of VersionComment objects.</param>
        /// <returns>VersionComment.</returns>
        public static VersionComment[] parseCollection(CyviRelAPI.VersionComments mfComments)
        {

            // The array keeps the API collection's enumeration order. An empty collection yields
            // an empty array, and a null one makes the foreach throw NullReferenceException.
            List<VersionComment> result = new List<VersionComment>();

            foreach (CyviRelAPI.VersionComment comment in mfComments) 
            {

                result.Add(new VersionComment(comment));
            }

            return result.ToArray();
        }
    }

    /// <summary>
    /// Session information provides a overview of the current vault and user permissions.
    /// </summary>
    public class SessionInfo
    {

        /// <summary>
        /// DefaultValue is metadata only and assigns nothing. The field is false only because bool
        /// defaults to false until the converting constructor runs.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool
            LicenseAllowsModifications;
        public string AccountName;
        public CyviRelAPI.MFACLMode ACLMode;
        public CyviRelAPI.MFAuthType AuthenticationType;
        public bool CanCreateobjects;
        public bool CanForceUndoCheckout;
        public bool CanManageCommonUISettings;
        public bool CanManageTraditionalFolders;
        public bool CanManageCommonViews;
        public bool CanMaterializeViews;
        public bool CanSeeAllObjects;
        public bool CanSeeDeletedObjects;
        public bool InternalUser;
        public int UserID;

        public SessionInfo()
        {
        }
        /// <summary>
        /// Copies the flags, account name, user ID and modes as plain values, so later changes to
        /// the API session don't show here. The source's CanCreateObjects feeds the field
        /// CanCreateobjects.
        /// </summary>
        public SessionInfo(CyviRelAPI.SessionInfo sessinfo)
        {
            this.AccountName = sessinfo.AccountName;
            this.ACLMode = sessinfo.ACLMode;
            this.AuthenticationType = sessinfo.AuthenticationType;
            this.CanCreateobjects = sessinfo.CanCreateObjects;
            this.CanForceUndoCheckout = sessinfo.CanForceUndoCheckout;
            this.CanManageCommonUISettings = sessinfo.CanManageCommonUISettings;
            this.CanManageCommonViews = sessinfo.CanManageCommonViews;
            this.CanManageTraditionalFolders = sessinfo.CanManageTraditionalFolders;
            this.CanMaterializeViews = sessinfo.CanMaterializeViews;
            this.CanSeeAllObjects = sessinfo.CanSeeAllObjects;
            this.CanSeeDeletedObjects = sessinfo.CanSeeDeletedObjects;
            this.InternalUser = sessinfo.InternalUser;
            this.UserID = sessinfo.UserID;
            this.LicenseAllowsModifications = sessinfo.LicenseAllowsModifications;
        }
    }

    /// <summary>
    /// Public key that can be used to encrypt passwords sent to CyviRel
    /// </summary>
    public class PublicKey
    {
        public string Exponent;
        public string Modulus;

        /// <summary>
        /// Only the public Exponent and Modulus are read. Each byte array is Base64-encoded and
        /// then passed through Base64ToBase64Uri. For example, exponent bytes 01 00 01 encode to
        /// AQAB before that step.
        /// </summary>
        public PublicKey(System.Security.Cryptography.RSAParameters parameters)
        {
            this.Exponent = PRIVITOR.Utils.Helper.Base64ToBase64Uri(System.Convert.ToBase64String(parameters.Exponent));
            this.Modulus = PRIVITOR.Utils.Helper.Base64ToBase64Uri(System.Convert.ToBase64String(parameters.Modulus));
        }
    }
}
