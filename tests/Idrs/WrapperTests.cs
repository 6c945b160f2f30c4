/*
 * The tests check that wrappers refuse use after Dispose, both through the private GetPtr, reached
 * by reflection, and through public properties. Each class in a wrapper's inheritance chain keeps
 * its own m_bIsDisposed flag, and the tests read it class by class.
 */
using System;
using System.Reflection;
using IDRSNET;
using IDRSNET.Format;
using Xunit;

namespace Tests.Idrs
{
    /// <summary>The wrappers' own part: once disposed, along the whole class chain, they refuse use.</summary>
    public class WrapperTests
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Invoke wraps whatever GetPtr throws in a TargetInvocationException, so the tests check
        /// the inner exception.
        /// </summary>
        static object Ptr(object wrapper) => wrapper.GetType().GetMethod("GetPtr", Private).Invoke(wrapper, null);

        /// <summary>
        /// GetField does not return private fields declared in base classes, so the field is looked
        /// up on the exact class given.
        /// </summary>
        static bool Disposed(object wrapper, Type level) => (bool)level.GetField("m_bIsDisposed", Private).GetValue(wrapper);

        [Fact]
        public void DisposedWrappersRefuseUse()
        {
            var page = new Page();
            // A newly built Page holds a zero pointer.
            Assert.Equal(IntPtr.Zero, Ptr(page));
            page.Dispose();
            // A second Dispose must not throw.
            page.Dispose();
            var e = Assert.Throws<TargetInvocationException>(() => Ptr(page));
            Assert.IsType<ObjectDisposedException>(e.InnerException);

            var text = new MeaningEltTxt();
            Assert.Equal(MeaningElementTypes.Text, text.MeaningType);
            text.Dispose();
            Assert.Throws<ObjectDisposedException>(() => text.MeaningType);
            // MeaningElt, a base class of MeaningEltTxt, also records the disposal.
            Assert.True(Disposed(text, typeof(MeaningElt)));

            var html = new HTMLOutputParameters();
            html.Dispose();
            e = Assert.Throws<TargetInvocationException>(() => Ptr(html));
            Assert.IsType<ObjectDisposedException>(e.InnerException);
            // Both base classes of HTMLOutputParameters must record the disposal.
            Assert.True(Disposed(html, typeof(WordProcessorOutputParameters)));
            Assert.True(Disposed(html, typeof(OutputParameters)));
        }
    }
}
