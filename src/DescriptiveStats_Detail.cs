using System;

namespace PRIBELIO
{
	/// <summary>
	/// The Detail page: the same grid, totals and CSV as DescriptiveStats_Summary, with one row per
	/// sample.
	/// </summary>
	public class DescriptiveStats_Detail : DescriptiveStats_Summary
	{
		public DescriptiveStats_Detail()
		{
		}

		public DescriptiveStats_Detail(DescriptiveStats _parent, string _name, double _mean, double _stdev, double _skew, double _kurt, int _count, string _stateName, string _testType, string _itemNumber)
			: base(_parent, _name, _mean, _stdev, _skew, _kurt, _count, _stateName, _testType, _itemNumber)
		{
		}
	}
}
