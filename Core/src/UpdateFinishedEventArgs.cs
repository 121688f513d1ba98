/*
 * Tells event handlers which kind of update finished and whether it succeeded.
 */
using System;

namespace Core
{
	public class UpdateFinishedEventArgs : EventArgs
	{
		public bool Success { get; set; }

		public UpdateType UpdateType { get; set; }

		public UpdateFinishedEventArgs(UpdateType updateType, bool success)
		{
			this.UpdateType = updateType;
			Success = success;
		}
	}
}
