/*
 * Exception type for interface failures, which the device methods catch and rethrow as
 * FishDevException with their own name appended.
 */
using System;

namespace FishDevices40
{
	public class FishFaceException:ApplicationException
	{
		public FishFaceException() : base() { }
		public FishFaceException(string message) : base(message) { }
		public FishFaceException(string message, Exception inner)
			: base(message, inner) { }
	}
}
