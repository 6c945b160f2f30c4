using System;

namespace IDRSNET
{
	/// <summary>
	/// What the wrappers share to release their native object and to refuse use after it.
	/// </summary>
	internal static class NativeHandle
	{
		/// <summary>
		/// Releases a native object through the engine. A null pointer (nothing was assigned)
		/// does not reach the engine.
		/// </summary>
		internal static unsafe void Release(void* pNative)
		{
			if(pNative != null)
				Module.delete(pNative);
		}

		/// <summary>
		/// Throws once the wrapper is disposed, so no stale pointer is handed out.
		/// </summary>
		internal static void CheckDisposed(bool bIsDisposed, object owner)
		{
			if(bIsDisposed)
				throw new ObjectDisposedException(owner.GetType().Name);
		}
	}
}
