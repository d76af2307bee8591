/*
 * Wraps one EBI Track Unit parameters event as a timestamp and six unsigned values, exposed as
 * named properties.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace dPanel.ViewModel.QueryResults
{
	public class EbiTrackUnitEventPresenter : EventPresenter
	{
		private readonly DateTime _time;
		private readonly ReadOnlyCollection<uint> _parameters;

		public EbiTrackUnitEventPresenter(DateTime time, IEnumerable<uint> parameters)
		{
			_time = time;
			// The values are copied into a new list, so later changes to the source sequence do
			// not show here. Any count other than six throws.
			_parameters = new ReadOnlyCollection<uint>(parameters.ToList());
			if (_parameters.Count != 6) throw new Exception("There should be 6 parameters in EBI Track Unit Parameters Event");
		}

		public DateTime Time { get { return _time; } }

		public uint Sern { get { return _parameters[0];} }
		public uint Mods { get { return _parameters[1]; } }
		public uint Freq { get { return _parameters[2]; } }
		public uint Kysn { get { return _parameters[3]; } }
		public uint Assn { get { return _parameters[4]; } }
		public float Ithr { get { return ConvertUintToFloat(_parameters[5]); } }

		/// <summary>
		/// Reinterprets the 32 bits as an IEEE single rather than converting the number, so
		/// 0x3F800000 reads as 1.0.
		/// </summary>
		private static float ConvertUintToFloat(uint value)
		{
			var bytes = BitConverter.GetBytes(value);
			return BitConverter.ToSingle(bytes, 0);
		}
	}
}
