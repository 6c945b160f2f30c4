using System;

namespace PRIVITOR.Utils
{
    /// <summary>
    /// Use it in a using block and call Commit to check in. If Commit is not called, Dispose
    /// discards the checkout.
    /// </summary>
    public class CheckOutScope : IDisposable
    {
        public CyviRelAPI.ObjectVersion ObjectVersion { get; protected set; }

        private bool didCheckOut;
        private MivaLia.LogicContext logicContext;

        /// <summary>
        /// Make a checkout scope for the purpose of editing the existing version
        /// of the given object. If the supplied object version was checked out,
        /// no need to do anything, since the update will be performed using the
        /// same versionic checked out if needed later. If it was checked in,
        /// checkout a new version and save it later.
        /// </summary>
        public CheckOutScope(MivaLia.LogicContext context, CyviRelAPI.ObjectVersion objectVersion)
        {
            this.didCheckOut = false;
            this.logicContext = context;

            // If the object is checked out, then it's already checked out
            // to this user, then everything is OK, and this is a no-op checkout
            if (objectVersion.ThisVersionCheckedOut && objectVersion.ObjectCheckedOutToThisUser)
            {
                this.ObjectVersion = objectVersion;
                return;
            }

            // Bad stuff brah
            if (objectVersion.LatestCheckedInVersion != objectVersion.ObjVer.Version)
                throw new IllegalStateException("Cannot modify old versions");
            // This catches a checkout held by another user, since the branch above returned only
            // for this user's own checkout.
            if (objectVersion.ObjectCheckedOut)
                throw new IllegalStateException("Object is already checked out");

            // Check out objecto
            this.didCheckOut = true;
            this.ObjectVersion = context.Vault.ObjectOperations.CheckOut(objectVersion.ObjVer.ObjID);
        }

        public CheckOutScope(MivaLia.LogicContext context, CyviRelAPI.ObjVer objVer)
            : this(context, context.Vault.ObjectOperations.GetObjectInfo(objVer, false, false))
        {
        }

        /// <summary>
        /// For a scope that reused an existing checkout, this does nothing and the object stays
        /// checked out.
        /// </summary>
        public void Commit()
        {
            // No need to do anything, we didn't check anything out
            if (didCheckOut == false)
                return;
            this.ObjectVersion = this.logicContext.Vault.ObjectOperations.CheckIn(this.ObjectVersion.ObjVer);
            // This is cleared so that Dispose does not undo the checkout after a check-in has
            // succeeded.
            didCheckOut = false;
        }

        public void Dispose()
        {
            // If we checked out something, but have not checked it in
            // throw it away and undo the changes (to the latest checked
            // in version)
            if (didCheckOut)
            {
                this.logicContext.Vault.ObjectOperations.UndoCheckout(ObjectVersion.ObjVer);
            }
        }
    }
}
