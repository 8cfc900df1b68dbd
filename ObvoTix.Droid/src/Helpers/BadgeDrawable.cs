using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace ObvoTix.Droid.Helpers
{
    /// <summary>
    /// A filled circle with a short text (a count) drawn in the top-right corner of a menu icon.
    /// </summary>
    public class BadgeDrawable : Drawable
    {
        private readonly Paint _badgePaint;
        private readonly Paint _textPaint;
        private readonly Rect _textBounds = new Rect();
        private string _text = string.Empty;

        public BadgeDrawable(Context context, Color badgeColor, Color textColor)
        {
            _badgePaint = new Paint { Color = badgeColor, AntiAlias = true };
            _badgePaint.SetStyle(Paint.Style.Fill);

            _textPaint = new Paint { Color = textColor, AntiAlias = true, TextAlign = Paint.Align.Center };
            _textPaint.TextSize = TypedValue.ApplyDimension(ComplexUnitType.Sp, 10, context.Resources.DisplayMetrics);
            _textPaint.SetTypeface(Typeface.DefaultBold);
        }

        /// <summary>
        /// Lays the badge over the item's own icon, so the item must have one.
        /// </summary>
        public static void SetBadgeText(Context context, IMenuItem item, string text, Color badgeColor, Color textColor)
        {
            var badge = new BadgeDrawable(context, badgeColor, textColor);
            badge.SetText(text);

            item.SetIcon(new LayerDrawable(new Drawable[] { item.Icon, badge }));
        }

        public void SetText(string text)
        {
            _text = text ?? string.Empty;
            InvalidateSelf();
        }

        public override void Draw(Canvas canvas)
        {
            if (_text.Length == 0)
                return;

            Rect bounds = Bounds;
            // The circle takes a quarter of the icon's larger side as its radius.
            float radius = Math.Max(bounds.Width(), bounds.Height()) / 4f;
            float centerX = bounds.Right - radius;
            float centerY = bounds.Top + radius;
            canvas.DrawCircle(centerX, centerY, radius, _badgePaint);

            // DrawText takes the baseline, so the text is moved down by half its height.
            _textPaint.GetTextBounds(_text, 0, _text.Length, _textBounds);
            canvas.DrawText(_text, centerX, centerY + _textBounds.Height() / 2f, _textPaint);
        }

        public override void SetAlpha(int alpha)
        {
        }

        public override void SetColorFilter(ColorFilter colorFilter)
        {
        }

        public override int Opacity
        {
            get { return (int)Format.Translucent; }
        }
    }
}
