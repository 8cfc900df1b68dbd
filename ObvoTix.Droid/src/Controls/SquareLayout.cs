/*
 * Relative layout that always measures as a square whose side equals the width its parent offers,
 * so its children are laid out in a width-by-width box.
 */
using System;
using Android.Graphics;
using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Views;
using Android.Runtime;
using Android.Support.V4.Content;

namespace ObvoTix.Droid.Controls
{
    public class SquareLayout : Android.Widget.RelativeLayout
    {
        public SquareLayout(Context context) : base(context) { }
        public SquareLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public SquareLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected SquareLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// The incoming height spec is never read. For example, a 320-pixel width spec becomes
        /// exact 320 by 320 before the base layout measures the children.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int width = MeasureSpec.GetSize(widthMeasureSpec);
            base.OnMeasure(MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.Exactly),
                           MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.Exactly));
        }
    }
}
