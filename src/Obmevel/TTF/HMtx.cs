/*
 * Reads a font's horizontal metrics table: an advance width and left side bearing for each full
 * metric, then bare left side bearings for the remaining glyphs. HHea and MaxP must be assigned
 * before Load, because they supply both counts.
 */
using Obmevel.Utils;

namespace Obmevel.TTF
{
internal class HMtx
{
	private HHea _hHea;
	private MaxP _maxP;
	private MetricCollection _metrics;
	private short[] _lsbs;

	public HHea HHea
	{
		get { return _hHea; }
		set { _hHea = value; }
	}

	public MaxP MaxP
	{
		get { return _maxP; }
		set { _maxP = value; }
	}

	public MetricCollection Metrics
	{
		get { return _metrics; }
	}

	public short[] Lsbs
	{
		get { return _lsbs; }
	}

	public void Load(Reader reader)
	{
		if(_hHea == null || _maxP == null)
			return;
		int fwCount = _hHea.NumberOfHMetrics; // full width count
		// With 10 glyphs and 4 full metrics, 6 bare bearings follow; when there are none, no array
		// is made and Lsbs stays null.
		int sCount = _maxP.NumGlyphs - fwCount; // short count
		if(fwCount == 0)
			return;
		_metrics = new MetricCollection();
		for(int i = 0; i < fwCount; i++)
		{
			Metric metric = new Metric();
			metric.AdvanceWidth = reader.ReadUShort();
			metric.Lsb = reader.ReadShort();
			_metrics.Add(metric);
		}
		if(sCount > 0)
		{
			_lsbs = new short[sCount];
			for(int i = 0; i < sCount; i++)
				_lsbs[i] = reader.ReadShort();
		}
	}
}
}
