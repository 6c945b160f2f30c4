/*
 * Declares the managed side of a large set of native entry points: one internal class whose only
 * members are static extern methods. Each is marked MethodImplOptions.Unmanaged, PreserveSig and
 * SuppressUnmanagedCodeSecurity, and none names a library through DllImport. Values cross the
 * boundary only as raw pointers, integers, bytes and doubles, so no marshaler copies or converts
 * anything; callers pass addresses of native objects, pinned buffers or stack locals. The class
 * has no fields, so it keeps no state and sets no call order of its own. The aliases make the
 * unprefixed CEncryptionParameters, CIHQCParameters and CImageCompressionParameters the
 * IDRS.FORMAT.PDF types, and the XPS-prefixed aliases the IDRS.FORMAT.XPS types of the same short
 * names.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using IDRS;
using IDRS.FORMAT;
using CEncryptionParameters = IDRS.FORMAT.PDF.CEncryptionParameters;
using CIHQCParameters = IDRS.FORMAT.PDF.CIHQCParameters;
using CImageCompressionParameters = IDRS.FORMAT.PDF.CImageCompressionParameters;
using XPSCIHQCParameters = IDRS.FORMAT.XPS.CIHQCParameters;
using XPSCImageCompressionParameters = IDRS.FORMAT.XPS.CImageCompressionParameters;

/// <summary>
/// Only static members are declared, and the class is internal, so they can be reached only from
/// inside this assembly. Signatures that contain a pointer are marked unsafe and can be called only
/// from an unsafe context. The members that use only integers (__CxxQueryExceptionSize, qh, qi, qj,
/// the two-uint rg, rh, ri, rn and rp) need no such context. Every pointee type must be an
/// unmanaged struct, because C# allows pointers to nothing else. Under PreserveSig, integer and
/// double results arrive exactly as the native code returned them, with no HRESULT-to-exception
/// mapping, so a caller must inspect any status value itself.
/// </summary>
internal class Module
{
	/// <summary>
	/// The @ prefix lets the C# keyword new serve as an identifier, so calls are written
	/// Module.@new(n). The single uint goes across unchanged, and the result is an untyped void*
	/// that must be cast to a concrete pointer type before any member access. Nothing in this
	/// declaration records what type or size the returned block is meant for.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* @new(uint p0);

	/// <summary>
	/// A void* parameter accepts any pointer, because every pointer type converts implicitly to
	/// void*. The compiler therefore cannot reject a pointer of the wrong kind here, and getting
	/// the argument right is left entirely to the caller.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	/// <summary>
	/// A BARCODE_ADVANCED_PARAMETERS held in a local variable that no lambda captures can be passed
	/// as &amp;local without pinning, because such locals do not move. One stored in a class field
	/// or an array element must be pinned by a fixed statement that encloses the whole call. The
	/// same rule applies to every struct pointer parameter below, such as IDRS_RECT* and
	/// IDRS_VECTOR*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void hg(BARCODE_ADVANCED_PARAMETERS* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxQueryExceptionSize();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxDetectRethrow(void* p0);

	/// <summary>
	/// Three void* arguments and an int. Because all three pointers share one type, swapping any
	/// two of them still compiles, so the argument order can be checked only by reading this
	/// declaration.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// An sbyte* receives raw bytes, not a .NET string, and nothing converts text at the boundary.
	/// A caller holding a string must build the bytes itself. One way is
	/// Marshal.StringToHGlobalAnsi, which appends a zero byte and must later be released with
	/// Marshal.FreeHGlobal; another is pinning a byte array with fixed. Either way the buffer must
	/// stay valid until the call returns, and the same holds for every sbyte* parameter below.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void hh(sbyte* p0, byte p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte hi(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void hj(sbyte* p0, uint p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int hk(sbyte* p0, uint p1);

	/// <summary>
	/// Two independent byte-buffer pointers, each of which needs its own valid buffer for the whole
	/// call. When both come from pinned arrays, a single fixed statement can pin them together, as
	/// in fixed (sbyte* a = x, b = y), so neither moves before the call completes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void hl(sbyte* p0, uint p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int hm(sbyte* p0, uint p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void hn(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ho(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void hp(uint p0, sbyte* p1);

	/// <summary>
	/// From here on, many pointee types are introduced by the same group of signature shapes: a
	/// void method taking only T*, a SpecialName method returning T* from two T* arguments, one or
	/// more methods returning T* from a T* plus further arguments, and a method returning void*
	/// from T* and a uint. For CBCodeContext these are hq, hr, the ht overloads and hu, with hs
	/// placed among them. The shapes alone say nothing about what the native side does.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void hq(CBCodeContext* p0);

	/// <summary>
	/// SpecialName only sets the specialname flag in this method's metadata; the parameters and
	/// result are used like any other static extern. Being flagged is not implied by the shape: the
	/// same T* f(T*, T*) form appears below both with the flag and without it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CBCodeContext* hr(CBCodeContext* p0, CBCodeContext* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* hs(uint p0);

	/// <summary>
	/// ht has three overloads, taking one, two or three arguments (this one and the two just
	/// below). The argument count alone decides which one binds, and all three return a
	/// CBCodeContext*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CBCodeContext* ht(CBCodeContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* hu(CBCodeContext* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CBCodeContext* ht(CBCodeContext* p0, uint p1);

	/// <summary>
	/// A uint* carries only an address, not a length, and nothing in this declaration links it to
	/// the trailing uint. A uint[] is passed through fixed (uint* p = arr). When the array is null
	/// or empty, fixed yields a null pointer instead of failing, so a zero-length array reaches
	/// native code as null.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CBCodeContext* ht(CBCodeContext* p0, uint* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int hv(CObjPtr* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void hw(CBCodeContext* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void hx(CBCodeContext* p0, uint* p1, uint p2);

	/// <summary>
	/// This sbyte is a single signed value, not a buffer. A constant above 127 must be converted in
	/// an unchecked context: unchecked((sbyte)200) yields -56, because 200 - 256 = -56.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void hy(CBCodeContext* p0, sbyte p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void hz(CBCodeContext* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ia(CBCodeContext* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ib(CBCodeContext* p0, uint p1, uint p2);

	/// <summary>
	/// ic and id take the same parameter list and differ only in that id returns an int. C# ignores
	/// return types when it resolves overloads, so two such signatures could not share one name.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ic(CBCodeContext* p0, uint p1, BARCODE_ADVANCED_PARAMETERS* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int id(CBCodeContext* p0, uint p1, BARCODE_ADVANCED_PARAMETERS* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ie(CBCodeContext* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ig(CBCodeContext* p0, sbyte* p1);

	/// <summary>
	/// Both arguments are CBCodeContext*, so passing them in swapped order still compiles, and only
	/// position decides which is which. The same holds for the later same-type pairs in oz, pa, pb,
	/// pc, pd, pe, qf, sy, ul, vx, vy, wn and wo.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ih(CBCodeContext* p0, CBCodeContext* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ii(CImage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CImage* ij(CImage* p0, CImage* p1);

	/// <summary>
	/// ik has two overloads, one taking a single CImage* and one taking four more uints (declared
	/// just below). Their different argument counts keep the choice unambiguous, and both return a
	/// CImage*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CImage* ik(CImage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* il(CImage* p0, uint p1);

	/// <summary>
	/// Four consecutive uint arguments: any permutation compiles, so their order can be checked
	/// only against this declaration. A negative int must be cast explicitly, and
	/// unchecked((uint)-1) becomes 4294967295. kf below takes the same four-uint tail after its
	/// CImage*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CImage* ik(CImage* p0, uint p1, uint p2, uint p3, uint p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void im(CImgPart* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CImgPart* io(CImgPart* p0, CImgPart* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CImgPart* ip(CImgPart* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* iq(CImgPart* p0, uint p1);

	/// <summary>
	/// When the IDRS_RECT is a local passed as &amp;r, its address is valid only while the method
	/// that declares r is running. If native code kept the address past the call, it would point
	/// into a stack frame that no longer exists.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CImgPart* ip(CImgPart* p0, IDRS_RECT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void delete(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CImgPart* ip(CImgPart* p0, IDRS_VECTOR* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ir(CGrid* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CGrid* it(CGrid* p0, CGrid* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CGrid* iu(CGrid* p0, IDRS_RECT* p1, uint p2, uint p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* iv(CGrid* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningElt* iw(CMeaningElt* p0, CMeaningElt* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* ix(CMeaningElt* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void iy(CMeaningEltBCode* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningEltBCode* iz(CMeaningEltBCode* p0, CMeaningEltBCode* p1);

	/// <summary>
	/// A ushort* matches UTF-16 code units, so a .NET string can be passed by pinning it with fixed
	/// (char* c = s) and then casting to (ushort*)c. The pinned text is followed in memory by a
	/// zero char, but the pointer is valid only inside the fixed block. Strings must stay
	/// immutable, so a char[] should be pinned instead if the callee may write through the pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningEltBCode* ja(CMeaningEltBCode* p0, ushort* p1, uint p2, uint p3, uint p4, IDRS_RECT* p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* jb(CMeaningEltBCode* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void jc(CMeaningEltTxt* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningEltTxt* jd(CMeaningEltTxt* p0, CMeaningEltTxt* p1);

	/// <summary>
	/// Ten positional arguments mix uint, byte and two IDRS_RECT pointers, and several neighbouring
	/// uints share one type, so misordered values still compile. Named arguments would make a call
	/// self-describing, but here they would only be p0 to p9, so the order has to be checked
	/// against this line.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningEltTxt* je(CMeaningEltTxt* p0, ushort* p1, uint p2, IDRS_RECT* p3, uint p4, uint p5, byte p6, uint p7, IDRS_RECT* p8, uint p9);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* jf(CMeaningEltTxt* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void jg(CMeaningEltCell* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningEltCell* jh(CMeaningEltCell* p0, CMeaningEltCell* p1);

	/// <summary>
	/// After the CMeaningEltCell* come a byte, five uints and an IDRS_RECT*. The five uints are
	/// indistinguishable to the compiler, so a transposed pair goes undetected at build time.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningEltCell* ji(CMeaningEltCell* p0, byte p1, uint p2, uint p3, uint p4, uint p5, uint p6, IDRS_RECT* p7);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* jj(CMeaningEltCell* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void jk(CMeaningEltFmtNfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningEltFmtNfo* jl(CMeaningEltFmtNfo* p0, CMeaningEltFmtNfo* p1);

	/// <summary>
	/// jm has two overloads that differ only in the third argument, an int here or an IDRS_RECT*
	/// below. A literal 0 there selects the int form, because 0 does not convert to a pointer type
	/// in C#; a null literal selects the pointer form.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningEltFmtNfo* jm(CMeaningEltFmtNfo* p0, uint p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* jn(CMeaningEltFmtNfo* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningEltFmtNfo* jm(CMeaningEltFmtNfo* p0, uint p1, IDRS_RECT* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void jo(CZoneMeaning* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CZoneMeaning* jp(CZoneMeaning* p0, CZoneMeaning* p1);

	/// <summary>
	/// An int, long or float argument converts implicitly to this double parameter. A decimal does
	/// not convert implicitly and needs an explicit cast.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CZoneMeaning* jq(CZoneMeaning* p0, double p1, byte p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* jr(CZoneMeaning* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void js(CZone* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CZone* jt(CZone* p0, CZone* p1);

	/// <summary>
	/// ju has four overloads: this one, the two just below, and one declared much further down
	/// after nf. Two of them take four arguments and differ only in the last pointer type,
	/// IDRS_RECT* or CImgPart*. A bare null in that position is therefore ambiguous and fails to
	/// compile, while a typed null such as (IDRS_RECT*)null picks one.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CZone* ju(CZone* p0, byte p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* jv(CZone* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CZone* ju(CZone* p0, byte p1, uint p2, IDRS_RECT* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CZone* ju(CZone* p0, byte p1, uint p2, IDRS_VECTOR* p3, uint p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void jw(CPage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CPage* jx(CPage* p0, CPage* p1);

	/// <summary>
	/// jy has two overloads, this one taking only a CPage* and a second, declared after it, that
	/// also takes a CImage*. Both return a CPage*, and the argument count selects between them.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CPage* jy(CPage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* jz(CPage* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint ka(CPage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void kb(CDoc* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CDoc* kc(CDoc* p0, CDoc* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CDoc* kd(CDoc* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* ke(CDoc* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void kf(CImage* p0, uint p1, uint p2, uint p3, uint p4);

	/// <summary>
	/// kg, kh, ki, kj, kk, km and kn all share one shape, a CImage* in and a uint out. Calling the
	/// wrong one of them compiles cleanly, so only the name distinguishes them.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint kg(CImage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint kh(CImage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint ki(CImage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint kj(CImage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint kk(CImage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void kl(CImage* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint km(CImage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint kn(CImage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ko(CImage* p0, sbyte* p1, uint p2, uint p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void kp(CImage* p0, sbyte* p1, uint p2, uint p3, uint p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void kq(CImage* p0, uint p1, uint p2, byte p3, byte p4, byte p5);

	/// <summary>
	/// Three separate byte pointers. Each can be the address of its own local byte, as in &amp;a,
	/// &amp;b, &amp;c, with no pinning needed. Passing the same address twice compiles and is not
	/// detected here.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void kr(CImage* p0, uint p1, uint p2, byte* p3, byte* p4, byte* p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ks(CImage* p0, byte p1, byte p2, byte p3);

	/// <summary>
	/// Four separate uint* arguments, each of which may be the address of its own local with no
	/// fixed needed. Nothing here checks that the four addresses differ or that any of them is
	/// non-null.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void kt(CImage* p0, uint* p1, uint* p2, uint* p3, uint* p4);

	/// <summary>
	/// The argument and the result are both IDRS_RECT*, and the declaration does not say whether
	/// the result is the argument's own address, so a caller should read through the returned
	/// pointer rather than assume either case. ln, lu, mb, ml and ng share this shape.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IDRS_RECT* ku(CImgPart* p0, IDRS_RECT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int kv(CImgPart* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int kw(CImgPart* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint kx(CImgPart* p0);

	/// <summary>
	/// ky, kz, la and lb all take IDRS_VECTOR* with a different mix of uints around it. As with
	/// uint*, the vector pointer carries no element count of its own.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ky(CImgPart* p0, uint p1, IDRS_VECTOR* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void kz(CImgPart* p0, uint p1, uint p2, IDRS_VECTOR* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void la(CImgPart* p0, IDRS_VECTOR* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void lb(CImgPart* p0, IDRS_VECTOR* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void lc(CImgPart* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ld(CImgPart* p0, IDRS_RECT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int le(CImgPart* p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int lf(CImgPart* p0, IDRS_RECT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void lg(CImgPart* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint lh(CGrid* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint li(CGrid* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void lj(CGrid* p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint lk(CGrid* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ll(CGrid* p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint lm(CGrid* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IDRS_RECT* ln(CGrid* p0, IDRS_RECT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte lo(CMeaningElt* p0);

	/// <summary>
	/// The result is a raw ushort* with no length attached. new string((char*)p) copies characters
	/// up to the first zero char, so it fits only zero-terminated data. For a null pointer it
	/// returns an empty string rather than throwing, so an empty result cannot tell null from empty
	/// text. lv and rk return the same kind of pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ushort* lp(CMeaningEltBCode* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint lq(CMeaningEltBCode* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint lr(CMeaningEltBCode* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint ls(CMeaningEltBCode* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint lt(CMeaningEltBCode* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IDRS_RECT* lu(CMeaningEltBCode* p0, IDRS_RECT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ushort* lv(CMeaningEltTxt* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint lw(CMeaningEltTxt* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint lx(CMeaningEltTxt* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ly(CMeaningEltTxt* p0, uint p1);

	/// <summary>
	/// lz and ma have the two-arguments-of-one-type shape that elsewhere carries SpecialName, yet
	/// they have no such flag. mq, mr, ms, mu, ob, ok and ut below are the same.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningEltTxt* lz(CMeaningEltTxt* p0, CMeaningEltTxt* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningEltTxt* ma(CMeaningEltTxt* p0, CMeaningEltTxt* p1);

	/// <summary>
	/// This one-argument jd sits beside the two-argument jd declared earlier. Both carry
	/// SpecialName and return a CMeaningEltTxt*, and the argument count picks between them.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningEltTxt* jd(CMeaningEltTxt* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IDRS_RECT* mb(CMeaningEltTxt* p0, IDRS_RECT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint mc(CMeaningEltTxt* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte md(CMeaningEltTxt* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint me(CMeaningEltTxt* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint mf(CMeaningEltTxt* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint mg(CMeaningEltTxt* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void mh(CMeaningEltTxt* p0, uint p1, IDRS_RECT* p2);

	/// <summary>
	/// mi and mj take the same three parameters, a CMeaningEltCell* and two uint* addresses. A call
	/// that uses the wrong name still compiles, and each uint* must point at memory that stays
	/// valid for the whole call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void mi(CMeaningEltCell* p0, uint* p1, uint* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void mj(CMeaningEltCell* p0, uint* p1, uint* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void mk(CMeaningEltCell* p0, byte* p1, uint* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IDRS_RECT* ml(CMeaningEltCell* p0, IDRS_RECT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint mm(CMeaningEltFmtNfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte mn(CMeaningEltFmtNfo* p0);

	/// <summary>
	/// mo's two overloads differ only in the second pointer type, int* here and IDRS_RECT* below. A
	/// bare null there is ambiguous and does not compile, while (int*)null or (IDRS_RECT*)null
	/// chooses one.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void mo(CMeaningEltFmtNfo* p0, int* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void mo(CMeaningEltFmtNfo* p0, IDRS_RECT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint mp(CZoneMeaning* p0);

	/// <summary>
	/// mq, mr and ms each return a pointer of the same type as their two arguments, without the
	/// SpecialName flag. As with other same-type pairs, a swapped order compiles unnoticed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningEltCell* mq(CMeaningEltCell* p0, CMeaningEltCell* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningEltBCode* mr(CMeaningEltBCode* p0, CMeaningEltBCode* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningEltFmtNfo* ms(CMeaningEltFmtNfo* p0, CMeaningEltFmtNfo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void mt(CMeaningElt* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningElt* mu(CMeaningElt* p0, CMeaningElt* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningElt* mv(CZoneMeaning* p0, CMeaningElt* p1, uint p2);

	/// <summary>
	/// jh here, and iz, jl and iw just below, each add a one-argument overload beside the
	/// two-argument form declared earlier under the same name. Both forms carry SpecialName and
	/// return the same pointer type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningEltCell* jh(CMeaningEltCell* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningEltBCode* iz(CMeaningEltBCode* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningEltFmtNfo* jl(CMeaningEltFmtNfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CMeaningElt* iw(CMeaningElt* p0);

	/// <summary>
	/// mw has five overloads that differ only in the pointer type of the third argument. C# has no
	/// implicit conversion between distinct pointer types, so a CMeaningEltTxt* binds only to the
	/// CMeaningEltTxt* form, never to the CMeaningElt* one, and treating one as the other needs an
	/// explicit cast. A bare null third argument matches all five forms and is rejected as
	/// ambiguous.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void mw(CZoneMeaning* p0, uint p1, CMeaningElt* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void mw(CZoneMeaning* p0, uint p1, CMeaningEltTxt* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void mw(CZoneMeaning* p0, uint p1, CMeaningEltFmtNfo* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void mw(CZoneMeaning* p0, uint p1, CMeaningEltBCode* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void mw(CZoneMeaning* p0, uint p1, CMeaningEltCell* p2);

	/// <summary>
	/// mx repeats mw's five pointer types without the uint in between. The same resolution rules
	/// apply: each element pointer type binds only to its own form, and an untyped null is
	/// ambiguous.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void mx(CZoneMeaning* p0, CMeaningElt* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void mx(CZoneMeaning* p0, CMeaningEltTxt* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void mx(CZoneMeaning* p0, CMeaningEltFmtNfo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void mx(CZoneMeaning* p0, CMeaningEltBCode* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void mx(CZoneMeaning* p0, CMeaningEltCell* p1);

	/// <summary>
	/// Unlike mw and mx, my has only a CMeaningElt* form. Passing a CMeaningEltTxt* or another
	/// element pointer here needs an explicit cast, such as (CMeaningElt*)txt.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void my(CZoneMeaning* p0, uint p1, CMeaningElt* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void mz(CZoneMeaning* p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void na(CZoneMeaning* p0);

	/// <summary>
	/// nb's two overloads differ only in the third argument, a uint here and an IDRS_RECT* below. A
	/// literal 0 selects the uint form, because integer constants never convert to pointers, and
	/// null selects the IDRS_RECT* form.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void nb(CZoneMeaning* p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void nb(CZoneMeaning* p0, uint p1, IDRS_RECT* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe double nc(CZoneMeaning* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte nd(CZoneMeaning* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ne(CZoneMeaning* p0, uint* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int nf(CZoneMeaning* p0, uint* p1);

	/// <summary>
	/// This is ju's fourth overload. It matches the IDRS_RECT* form in argument count, so the type
	/// of the fourth pointer argument alone decides between the two.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CZone* ju(CZone* p0, byte p1, uint p2, CImgPart* p3);

	/// <summary>
	/// ng through ns repeat, one for one and in the same order, the parameter shapes of ku through
	/// lg, with CZone* in place of CImgPart*. The two pointer types do not convert to each other,
	/// so a pointer of one kind cannot reach the other set without an explicit cast.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IDRS_RECT* ng(CZone* p0, IDRS_RECT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int nh(CZone* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ni(CZone* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint nj(CZone* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void nk(CZone* p0, uint p1, IDRS_VECTOR* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void nl(CZone* p0, uint p1, uint p2, IDRS_VECTOR* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void nm(CZone* p0, IDRS_VECTOR* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void nn(CZone* p0, IDRS_VECTOR* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void no(CZone* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void np(CZone* p0, IDRS_RECT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int nq(CZone* p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int nr(CZone* p0, IDRS_RECT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ns(CZone* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte nt(CZone* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint nu(CZone* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void nv(CZone* p0, CZoneMeaning* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CZoneMeaning* nw(CZone* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void nx(CZone* p0, byte p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ny(CZone* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void nz(CZone* p0, CGrid* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CGrid* oa(CZone* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CGrid* ob(CGrid* p0, CGrid* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CGrid* it(CGrid* p0);

	/// <summary>
	/// This is the second jy overload, which takes a CImage* after the CPage*. Omitting that
	/// argument binds to the one-argument jy instead, with no error.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CPage* jy(CPage* p0, CImage* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void oc(CPage* p0, CImage* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void od(CPage* p0, CImage* p1);

	/// <summary>
	/// oe through oj each pair a CPage* with a byte buffer and further integers. og and oh share
	/// one parameter list, and so do oi and oj, so the compiler catches neither a mistaken name
	/// among them nor a transposition of their uint arguments.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void oe(CPage* p0, sbyte* p1, int p2, uint p3, uint p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void of(CPage* p0, sbyte* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void og(CPage* p0, sbyte* p1, uint p2, uint p3, uint p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void oh(CPage* p0, sbyte* p1, uint p2, uint p3, uint p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void oi(CPage* p0, sbyte* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void oj(CPage* p0, sbyte* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CZone* ok(CZone* p0, CZone* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CZone* ol(CPage* p0, CZone* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CZone* jt(CZone* p0);

	/// <summary>
	/// om and op take the same CPage*, uint and CZone* list, so only the name selects between them.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void om(CPage* p0, uint p1, CZone* p2);

	/// <summary>
	/// oo's two overloads differ in count: two arguments here, and four (a byte, a uint and an
	/// IDRS_RECT*) below. The count alone settles which one binds.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void oo(CPage* p0, CZone* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void oo(CPage* p0, byte p1, uint p2, IDRS_RECT* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void op(CPage* p0, uint p1, CZone* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void oq(CPage* p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void os(CPage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint ot(CPage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint ou(CPage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint ov(CPage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint ow(CPage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ox(CPage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void oy(CPage* p0, uint p1, CImage* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void oz(CImage* p0, CImage* p1);

	/// <summary>
	/// pa and pb, like pd and pe further down, have identical signatures that return an int from
	/// two pointers of one type. Swapping either the names or the arguments compiles cleanly.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int pa(CImgPart* p0, CImgPart* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int pb(CImgPart* p0, CImgPart* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void pc(CMeaningEltTxt* p0, CMeaningEltTxt* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int pd(CZone* p0, CZone* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int pe(CZone* p0, CZone* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IDRS_DOC_PAGE* pf(CDoc* p0, CPage* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void pg(CICRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CICRContext* ph(CICRContext* p0, CICRContext* p1);

	/// <summary>
	/// pi's two overloads differ only in the second argument, a uint here and an sbyte* below.
	/// pi(ctx, 0, ...) binds here because 0 cannot become a pointer, while pi(ctx, null, ...) binds
	/// to the sbyte* form.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CICRContext* pi(CICRContext* p0, uint p1, byte p2, byte p3, uint p4, sbyte* p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* pj(CICRContext* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CICRContext* pi(CICRContext* p0, sbyte* p1, byte p2, byte p3, uint p4, sbyte* p5);

	/// <summary>
	/// From pk through pr, the CICRContext declarations match the COCRContext ones from ru through
	/// se in parameter shape: pk and ru, pm and rz, pn and sa, po and pp with sb and sc, pq and pr
	/// with sd and se. The two context types do not convert to each other, so each set accepts only
	/// its own context pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void pk(CICRContext* p0, byte p1, byte p2, uint p3, uint p4);

	/// <summary>
	/// pl's five arguments after the context match in type and order the first five after the
	/// context in rx, which takes four more ints. A call copied from one to the other therefore
	/// needs those four extra values added or removed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void pl(CICRContext* p0, uint p1, uint p2, int p3, uint p4, int p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void pm(CICRContext* p0, uint p1, sbyte* p2);

	/// <summary>
	/// pn takes a single UTF-16 pointer, as does sa for COCRContext. The pinning rules given at ja
	/// apply, including pinning a char[] rather than a string whenever the callee might write.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void pn(CICRContext* p0, ushort* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void po(CICRContext* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void pp(CICRContext* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void pq(CICRContext* p0, sbyte* p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void pr(CICRContext* p0, sbyte* p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint ps(CICRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint pt(CICRContext* p0);

	/// <summary>
	/// pu and si take the same ushort* followed by two uints after their context and return a uint.
	/// Nothing ties the uints to the buffer's real length, so the caller must keep them consistent
	/// with whatever array it pinned.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint pu(CICRContext* p0, ushort* p1, uint p2, uint p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte pv(CICRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte pw(CICRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint px(CICRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint py(CICRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint pz(CICRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint qa(CICRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int qb(CICRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint qc(CICRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int qd(CICRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qe(CICRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qf(CICRContext* p0, CICRContext* p1);

	/// <summary>
	/// qg places an untyped void* between two uints. Any typed pointer converts to it implicitly,
	/// so the compiler gives no protection against passing the wrong kind of buffer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qg(uint p0, void* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int qh();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int qi(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int qj(uint p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qk(CImgProcessor* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CImgProcessor* ql(CImgProcessor* p0, CImgProcessor* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CImgProcessor* qm(CImgProcessor* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* qn(CImgProcessor* p0, uint p1);

	/// <summary>
	/// qo has four overloads: the second argument is a CImage* or a CPage*, followed by either one
	/// uint or two ints. qo(proc, img, 3) binds to the three-argument CImage* form, because the
	/// constant 3 converts to uint; qo(proc, img, 3, 4) binds to the two-int form.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qo(CImgProcessor* p0, CImage* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qo(CImgProcessor* p0, CImage* p1, int p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qo(CImgProcessor* p0, CPage* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qo(CImgProcessor* p0, CPage* p1, int p2, int p3);

	/// <summary>
	/// qp mixes two families. Two overloads start with the image or page itself (CImage* or CPage*,
	/// then a uint), and two start with a CImgProcessor* followed by the image or page, a CImgPart*
	/// and a uint. qq below splits the same way with one extra uint in each.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qp(CImage* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qp(CImgProcessor* p0, CImage* p1, CImgPart* p2, uint p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qp(CPage* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qp(CImgProcessor* p0, CPage* p1, CImgPart* p2, uint p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qq(CImage* p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qq(CImgProcessor* p0, CImage* p1, CImgPart* p2, uint p3, uint p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qq(CPage* p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qq(CImgProcessor* p0, CPage* p1, CImgPart* p2, uint p3, uint p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe double qr(CImage* p0);

	/// <summary>
	/// qs has four overloads. Two return a double from a CImgProcessor* and a CImage* or CPage*;
	/// the other two return nothing and take two extra int* addresses. Return type plays no part in
	/// the choice, so qs(proc, img) binds to a double form and qs(proc, img, &amp;a, &amp;b) to a
	/// void one.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe double qs(CImgProcessor* p0, CImage* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qs(CImgProcessor* p0, CImage* p1, int* p2, int* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe double qs(CImgProcessor* p0, CPage* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qs(CImgProcessor* p0, CPage* p1, int* p2, int* p3);

	/// <summary>
	/// qt and qu each have one form that starts with two CImage* arguments and one that starts with
	/// a single CPage*. CImage* and CPage* do not convert to each other, so the first argument's
	/// type picks the form.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qt(CImage* p0, CImage* p1, int p2, byte p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qt(CPage* p0, int p1, byte p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qu(CImage* p0, CImage* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qu(CPage* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qv(CImage* p0, CImage* p1);

	/// <summary>
	/// Both qw overloads take three arguments. One starts with CImgProcessor* and CPage*, the other
	/// with CPage* followed by an int and a byte, so the first argument's pointer type settles the
	/// choice.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qw(CImgProcessor* p0, CPage* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qw(CPage* p0, int p1, byte p2);

	/// <summary>
	/// qx's two overloads share their first three arguments, and the second adds a CPage* and an
	/// int in place of the final CImage*. The argument count selects the form.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qx(CImgProcessor* p0, CImage* p1, CImgPart* p2, CImage* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qx(CImgProcessor* p0, CImage* p1, CImgPart* p2, CPage* p3, int p4);

	/// <summary>
	/// qy has three overloads. qy(null) is ambiguous between the CPage* and CImage* single-argument
	/// forms and does not compile, while qy((CPage*)null) resolves.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qy(CPage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qy(CImage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qy(CImgProcessor* p0, CPage* p1, CImgPart* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void qz(CImgProcessor* p0, CImage* p1, uint p2, uint p3, uint p4, uint p5, CImage* p6);

	/// <summary>
	/// ra and rb take identical parameter lists with two CImage* arguments. Swapping the names or
	/// swapping the two images compiles unnoticed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ra(CImgProcessor* p0, CImage* p1, uint p2, CImage* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void rb(CImgProcessor* p0, CImage* p1, uint p2, CImage* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void rc(CImgProcessor* p0, CImage* p1, uint p2, uint p3, CImage* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void rd(CImage* p0, CImage* p1, uint p2);

	/// <summary>
	/// re's two overloads take a CImgProcessor*, then a CImage* or a CPage*, then a byte. A bare
	/// null as the second argument is ambiguous, so a typed null is needed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int re(CImgProcessor* p0, CImage* p1, byte p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int re(CImgProcessor* p0, CPage* p1, byte p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void rf(CImage* p0, uint p1, uint p2, CImage* p3);

	/// <summary>
	/// rg's two overloads differ in the first argument, a uint here and a uint* below; only the
	/// pointer form is marked unsafe. rg(0, 1) binds here because 0 never converts to a pointer,
	/// and rg(null, 1) binds to the uint* form because null does not convert to uint.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int rg(uint p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int rg(uint* p0, uint p1);

	/// <summary>
	/// rh and ri, like rn and rp below, take one uint and involve no pointers, so they can be
	/// called from safe code. rh and ri share the shape int(uint), and rn and rp share uint(uint).
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int rh(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int ri(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void rj(CUnicodeString* p0);

	/// <summary>
	/// rk returns a raw ushort* from a CUnicodeString*. The reading rules given at lp apply,
	/// including that new string((char*)p) turns a null pointer into an empty string.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ushort* rk(CUnicodeString* p0);

	/// <summary>
	/// rl's two overloads take three arguments (a uint*, a uint and a CUnicodeString*) or two (a
	/// uint and a CUnicodeString*). The count alone selects the form.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void rl(uint* p0, uint p1, CUnicodeString* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CUnicodeString* rm(CUnicodeString* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void rl(uint p0, CUnicodeString* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint rn(uint p0);

	/// <summary>
	/// ro takes a uint* and a uint and returns a uint. As elsewhere, the pointer carries no length
	/// of its own.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint ro(uint* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint rp(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void rq(COCRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe COCRContext* rr(COCRContext* p0, COCRContext* p1);

	/// <summary>
	/// rs has three overloads: with seven arguments, the second is a uint here or an sbyte* in the
	/// last form, and the eight-argument form starts with a uint* and a uint. rs(ctx, null, ...)
	/// with seven arguments binds to the sbyte* form, because null cannot become a uint.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe COCRContext* rs(COCRContext* p0, uint p1, byte p2, byte p3, uint p4, byte p5, sbyte* p6);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* rt(COCRContext* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe COCRContext* rs(COCRContext* p0, uint* p1, uint p2, byte p3, byte p4, uint p5, byte p6, sbyte* p7);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe COCRContext* rs(COCRContext* p0, sbyte* p1, byte p2, byte p3, uint p4, byte p5, sbyte* p6);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ru(COCRContext* p0, byte p1, byte p2, uint p3, uint p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte rv(COCRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void rw(COCRContext* p0, byte p1);

	/// <summary>
	/// rx takes eight values after the context: two uints, an int, a uint and four ints.
	/// Transposing any of the adjacent ints compiles, so the order must be checked against this
	/// line.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void rx(COCRContext* p0, uint p1, uint p2, int p3, uint p4, int p5, int p6, int p7, int p8);

	/// <summary>
	/// ry combines a uint* and a uint with a byte buffer. Both pointers must stay valid, and pinned
	/// if they come from managed arrays, for the full call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ry(COCRContext* p0, uint* p1, uint p2, sbyte* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void rz(COCRContext* p0, uint p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void sa(COCRContext* p0, ushort* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void sb(COCRContext* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void sc(COCRContext* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void sd(COCRContext* p0, sbyte* p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void se(COCRContext* p0, sbyte* p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint sf(COCRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint sg(COCRContext* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint sh(COCRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint si(COCRContext* p0, ushort* p1, uint p2, uint p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte sj(COCRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe byte sk(COCRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint sl(COCRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint sm(COCRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint sn(COCRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint so(COCRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int sp(COCRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint sq(COCRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int sr(COCRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ss(COCRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int st(COCRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int su(COCRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void sv(COCRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void sw(COCRContext* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint sx(COCRContext* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void sy(COCRContext* p0, COCRContext* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void sz(CReader* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CReader* ta(CReader* p0, CReader* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CReader* tb(CReader* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* tc(CReader* p0, uint p1);

	/// <summary>
	/// td, tf and th take in turn a CBCodeContext*, a COCRContext* and a CICRContext*, each
	/// followed by a declaration taking byte buffers (te, tg and ti). The three context types do
	/// not convert to each other, so passing the wrong one fails to compile. tg and ti share one
	/// signature.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void td(CReader* p0, CBCodeContext* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void te(CReader* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void tf(CReader* p0, COCRContext* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void tg(CReader* p0, sbyte* p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void th(CReader* p0, CICRContext* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ti(CReader* p0, sbyte* p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void tj(CReader* p0, int p1, int p2, int p3, byte p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void tk(CReader* p0, int p1, int p2);

	/// <summary>
	/// tl and tm each have the same two overloads, one with a CPage* and a uint, and one that
	/// inserts an IDRS_RECT* before the uint. Calling tl where tm was meant, or the reverse,
	/// compiles cleanly.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint tl(CReader* p0, CPage* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint tl(CReader* p0, CPage* p1, IDRS_RECT* p2, uint p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint tm(CReader* p0, CPage* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint tm(CReader* p0, CPage* p1, IDRS_RECT* p2, uint p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint tn(CReader* p0, CPage* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void to(CReader* p0, CPage* p1, uint p2, uint p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void tp(CReader* p0, CPage* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void tq(CStopwatch* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CStopwatch* tr(CStopwatch* p0, CStopwatch* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CStopwatch* ts(CStopwatch* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* tt(CStopwatch* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void tu(CStopwatch* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void tv(CStopwatch* p0);

	/// <summary>
	/// tw takes four uint* addresses after the CStopwatch*. Each can be a distinct local passed
	/// with &amp;, and none of them is checked for null or for aliasing here.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void tw(CStopwatch* p0, uint* p1, uint* p2, uint* p3, uint* p4);

	/// <summary>
	/// COutputParameters is the one type with a SpecialName declaration that has no void method
	/// taking just its pointer. tx, ty and tz are all that refer to it besides us.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe COutputParameters* tx(COutputParameters* p0, COutputParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* ty(COutputParameters* p0, uint p1);

	/// <summary>
	/// tz returns an int from a COutputParameters*, an int and a UTF-16 pointer. Any status in that
	/// int arrives unchanged for the caller to test.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int tz(COutputParameters* p0, int p1, ushort* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ua(CCSVOutputParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CCSVOutputParameters* ub(CCSVOutputParameters* p0, CCSVOutputParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CCSVOutputParameters* uc(CCSVOutputParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* ud(CCSVOutputParameters* p0, uint p1);

	/// <summary>
	/// CEncryptionParameters here resolves to IDRS.FORMAT.PDF.CEncryptionParameters through the
	/// using alias, so ue through ul, and xg later, all take the PDF type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ue(CEncryptionParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CEncryptionParameters* uf(CEncryptionParameters* p0, CEncryptionParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CEncryptionParameters* ug(CEncryptionParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* uh(CEncryptionParameters* p0, uint p1);

	/// <summary>
	/// ui takes one byte buffer and uj a byte buffer with four ints. The buffer rules given at hh
	/// apply to both.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ui(CEncryptionParameters* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void uj(CEncryptionParameters* p0, sbyte* p1, int p2, int p3, int p4, int p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int uk(CEncryptionParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ul(CEncryptionParameters* p0, CEncryptionParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void um(CFormat2* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CFormat2* un(CFormat2* p0, CFormat2* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CFormat2* uo(CFormat2* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* up(CFormat2* p0, uint p1);

	/// <summary>
	/// uq takes a CPage*, not a CFormat2*, even though it sits among the CFormat2 declarations.
	/// Passing a CFormat2* to it does not compile without a cast.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void uq(CPage* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ur(CFormat2* p0, sbyte* p1, sbyte* p2, uint p3);

	/// <summary>
	/// us accepts only a COutputParameters*. A pointer to a format-specific parameter type such as
	/// CPDFOutputParameters* needs an explicit cast here, because pointer types have no
	/// inheritance-based conversion.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void us(CFormat2* p0, sbyte* p1, COutputParameters* p2, CPage* p3, uint p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CPage* ut(CPage* p0, CPage* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* uu(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint uv(CFormat2* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void uw(CFormat2* p0);

	/// <summary>
	/// ux through vc take a CWordProcessorOutputParameters* plus one value each: an int for ux, uy
	/// and uz, a byte for va, and a uint for vb and vc. No SpecialName or void*-returning
	/// declaration for this type appears in the class.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ux(CWordProcessorOutputParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void uy(CWordProcessorOutputParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void uz(CWordProcessorOutputParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void va(CWordProcessorOutputParameters* p0, byte p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void vb(CWordProcessorOutputParameters* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void vc(CWordProcessorOutputParameters* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void vd(CHTMLOutputParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CHTMLOutputParameters* ve(CHTMLOutputParameters* p0, CHTMLOutputParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CHTMLOutputParameters* vf(CHTMLOutputParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* vg(CHTMLOutputParameters* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void vh(CHTMLOutputParameters* p0, int p1);

	/// <summary>
	/// The unprefixed CIHQCParameters is the IDRS.FORMAT.PDF type through the using alias. vi
	/// through vl, vq through vt, vx and xa therefore take the PDF type, never the XPS one.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void vi(CIHQCParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CIHQCParameters* vj(CIHQCParameters* p0, CIHQCParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CIHQCParameters* vk(CIHQCParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* vl(CIHQCParameters* p0, uint p1);

	/// <summary>
	/// XPSCIHQCParameters is the IDRS.FORMAT.XPS type of the same short name. The two pointer types
	/// do not convert to each other, so an XPS pointer passed to a PDF member such as vi fails to
	/// compile.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void vm(XPSCIHQCParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe XPSCIHQCParameters* vn(XPSCIHQCParameters* p0, XPSCIHQCParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe XPSCIHQCParameters* vo(XPSCIHQCParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* vp(XPSCIHQCParameters* p0, uint p1);

	/// <summary>
	/// vq, vr and vs on the PDF type match vu, vv and vw on the XPS type in shape: one int, two
	/// ints and a byte, and two ints. Keeping the two sets in step means changing both together.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void vq(CIHQCParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void vr(CIHQCParameters* p0, int p1, int p2, byte p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void vs(CIHQCParameters* p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int vt(CIHQCParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void vu(XPSCIHQCParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void vv(XPSCIHQCParameters* p0, int p1, int p2, byte p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void vw(XPSCIHQCParameters* p0, int p1, int p2);

	/// <summary>
	/// vx and vy each take two pointers of one parameter type, PDF for vx and XPS for vy. Swapping
	/// the two arguments compiles unnoticed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void vx(CIHQCParameters* p0, CIHQCParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void vy(XPSCIHQCParameters* p0, XPSCIHQCParameters* p1);

	/// <summary>
	/// The unprefixed CImageCompressionParameters is the IDRS.FORMAT.PDF type. vz through wc, wh
	/// through wl, wo and xe take that type, while wd through wg, wm, wn and ys take the XPS one.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void vz(CImageCompressionParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CImageCompressionParameters* wa(CImageCompressionParameters* p0, CImageCompressionParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CImageCompressionParameters* wb(CImageCompressionParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* wc(CImageCompressionParameters* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wd(XPSCImageCompressionParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe XPSCImageCompressionParameters* we(XPSCImageCompressionParameters* p0, XPSCImageCompressionParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe XPSCImageCompressionParameters* wf(XPSCImageCompressionParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* wg(XPSCImageCompressionParameters* p0, uint p1);

	/// <summary>
	/// wh through wl act on the PDF compression type: a byte, an int, an int result, an int with a
	/// uint, and two pointers. The XPS type has only the byte form, wm, besides its pair form wn.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wh(CImageCompressionParameters* p0, byte p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wi(CImageCompressionParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int wj(CImageCompressionParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wk(CImageCompressionParameters* p0, int p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wl(CImageCompressionParameters* p0, int* p1, uint* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wm(XPSCImageCompressionParameters* p0, byte p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wn(XPSCImageCompressionParameters* p0, XPSCImageCompressionParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wo(CImageCompressionParameters* p0, CImageCompressionParameters* p1);

	/// <summary>
	/// COpenDocumentTextOutputParameters follows the usual group of shapes with wp, wq, wr and ws.
	/// Its wt, wu and wv take an int, an int* with a uint, and an int, the same shapes as xo, xp
	/// and xq for RTF.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wp(COpenDocumentTextOutputParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe COpenDocumentTextOutputParameters* wq(COpenDocumentTextOutputParameters* p0, COpenDocumentTextOutputParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe COpenDocumentTextOutputParameters* wr(COpenDocumentTextOutputParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* ws(COpenDocumentTextOutputParameters* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wt(COpenDocumentTextOutputParameters* p0, int p1);

	/// <summary>
	/// wu, like xp and yk, takes an int* with a uint. An int[] passed through fixed becomes a null
	/// pointer when empty, so a zero-length array arrives as null regardless of the uint passed
	/// with it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wu(COpenDocumentTextOutputParameters* p0, int* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wv(COpenDocumentTextOutputParameters* p0, int p1);

	/// <summary>
	/// CPDFOutputParameters follows the group of shapes with ww, wx, wy and wz, where wy takes two
	/// ints rather than one. The remaining members set individual values or attach the PDF
	/// parameter objects below.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ww(CPDFOutputParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CPDFOutputParameters* wx(CPDFOutputParameters* p0, CPDFOutputParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CPDFOutputParameters* wy(CPDFOutputParameters* p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* wz(CPDFOutputParameters* p0, uint p1);

	/// <summary>
	/// xa takes the PDF CIHQCParameters type through the alias. yp is its XPS counterpart for
	/// CXPSOutputParameters, and the two pointer types cannot be swapped.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void xa(CPDFOutputParameters* p0, CIHQCParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void xb(CPDFOutputParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void xc(CPDFOutputParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void xd(CPDFOutputParameters* p0, int p1);

	/// <summary>
	/// xe takes the PDF CImageCompressionParameters type. ys below takes the XPS one, and a pointer
	/// of the wrong variant fails to compile.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void xe(CPDFOutputParameters* p0, CImageCompressionParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void xf(CPDFOutputParameters* p0, int p1);

	/// <summary>
	/// xg takes the PDF CEncryptionParameters alias. It is the only member in the class that takes
	/// an encryption type together with an output parameter type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void xg(CPDFOutputParameters* p0, CEncryptionParameters* p1);

	/// <summary>
	/// xh and xi take a uint, while xb, xc, xd and xf take an int. A negative value therefore needs
	/// an unchecked cast for these two, and unchecked((uint)-1) arrives as 4294967295.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void xh(CPDFOutputParameters* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void xi(CPDFOutputParameters* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int xj(CPDFOutputParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void xk(CRTFOutputParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CRTFOutputParameters* xl(CRTFOutputParameters* p0, CRTFOutputParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CRTFOutputParameters* xm(CRTFOutputParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* xn(CRTFOutputParameters* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void xo(CRTFOutputParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void xp(CRTFOutputParameters* p0, int* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void xq(CRTFOutputParameters* p0, int p1);

	/// <summary>
	/// CSpreadsheetMLOutputParameters follows the group of shapes with xr through xu. The five
	/// declarations xv through xz that follow share one shape, this pointer plus an int, so a
	/// mistaken name among them compiles.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void xr(CSpreadsheetMLOutputParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CSpreadsheetMLOutputParameters* xs(CSpreadsheetMLOutputParameters* p0, CSpreadsheetMLOutputParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CSpreadsheetMLOutputParameters* xt(CSpreadsheetMLOutputParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* xu(CSpreadsheetMLOutputParameters* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void xv(CSpreadsheetMLOutputParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void xw(CSpreadsheetMLOutputParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void xx(CSpreadsheetMLOutputParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void xy(CSpreadsheetMLOutputParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void xz(CSpreadsheetMLOutputParameters* p0, int p1);

	/// <summary>
	/// CTextOutputParameters follows the group of shapes with ya through yd. Only ye adds a further
	/// member, taking an int.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ya(CTextOutputParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CTextOutputParameters* yb(CTextOutputParameters* p0, CTextOutputParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CTextOutputParameters* yc(CTextOutputParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* yd(CTextOutputParameters* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ye(CTextOutputParameters* p0, int p1);

	/// <summary>
	/// CWordMLOutputParameters follows the group of shapes with yf through yi. yj and yk match the
	/// int and int*-plus-uint shapes that the RTF and OpenDocument types also have.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void yf(CWordMLOutputParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CWordMLOutputParameters* yg(CWordMLOutputParameters* p0, CWordMLOutputParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CWordMLOutputParameters* yh(CWordMLOutputParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* yi(CWordMLOutputParameters* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void yj(CWordMLOutputParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void yk(CWordMLOutputParameters* p0, int* p1, uint p2);

	/// <summary>
	/// CXPSOutputParameters follows the group of shapes with yl through yo. Its later members
	/// mirror CPDFOutputParameters in taking a compatibility parameter object (yp) and a
	/// compression parameter object (ys), both of the XPS variant.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void yl(CXPSOutputParameters* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CXPSOutputParameters* ym(CXPSOutputParameters* p0, CXPSOutputParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CXPSOutputParameters* yn(CXPSOutputParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* yo(CXPSOutputParameters* p0, uint p1);

	/// <summary>
	/// yp takes the XPS CIHQCParameters alias, so a pointer to the PDF type of the same short name
	/// does not compile here without a cast.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void yp(CXPSOutputParameters* p0, XPSCIHQCParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void yq(CXPSOutputParameters* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void yr(CXPSOutputParameters* p0, int p1);

	/// <summary>
	/// ys takes the XPS CImageCompressionParameters alias. It pairs with xe on the PDF side, and
	/// the two parameter types cannot be swapped.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ys(CXPSOutputParameters* p0, XPSCImageCompressionParameters* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void yt(CXPSOutputParameters* p0, int p1);

	/// <summary>
	/// yu and yv take a uint, while yq, yr and yt take an int. A negative value can reach the
	/// latter three directly but needs an unchecked cast here: unchecked((uint)-2) arrives as
	/// 4294967294.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void yu(CXPSOutputParameters* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void yv(CXPSOutputParameters* p0, uint p1);
}
