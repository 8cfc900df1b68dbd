/*
 * Unwraps a Java object by reading its public Instance property through reflection, giving null
 * when that property is missing or not a T.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using System;

namespace ObvoTix.Droid.Helpers
{
	public static class ObjectTypeHelper
	{
		public static T Cast<T>(this Java.Lang.Object obj) where T : class
		{
			var propInfo = obj.GetType().GetProperty("Instance");

			return propInfo == null ? null : propInfo.GetValue(obj, null) as T;
		}
	}
}
