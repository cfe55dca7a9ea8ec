/*
 * Gender values for the ads API; Unknown, listed first, is the enum's default value.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum Gender
	{
		Unknown,
		Male,
		Female
	}
}
