/*
 * Extends a time series with a fixed step and its list of values, filled by attribute position.
 * Indices 0 to 7 go to the base series, 8 sets TimeStep and 9 copies the value list. GetAttributes
 * appends TimeStep and Values after the base list in that order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {

public class IfcRegularTimeSeries : IfcTimeSeries {

public IfcTimeMeasure TimeStep;
public System.Collections.Generic.List<IfcTimeSeriesValue> Values;
public IfcRegularTimeSeries() {}

public override  void Parse(System.Object attribute, int atbIndex) {
		switch(atbIndex) { 
case 0:
	base.Parse(attribute,atbIndex);
		break; 
case 1:
	base.Parse(attribute,atbIndex);
		break; 
case 2:
	base.Parse(attribute,atbIndex);
		break; 
case 3:
	base.Parse(attribute,atbIndex);
		break; 
case 4:
	base.Parse(attribute,atbIndex);
		break; 
case 5:
	base.Parse(attribute,atbIndex);
		break; 
case 6:
	base.Parse(attribute,atbIndex);
		break; 
case 7:
	base.Parse(attribute,atbIndex);
		break; 
case 8:
if (attribute != null) {
			if (attribute is  IfcTimeMeasure) {
				TimeStep =  attribute as IfcTimeMeasure; 
			}
			else{
	TimeStep =  new IfcTimeMeasure((double)attribute);
			}
}
		break; 

case 9:
if (attribute != null){
			// Each item of the incoming List<object> is cast to IfcTimeSeriesValue as it is
			// copied, so an item of another type throws. A fresh list replaces any earlier one.
			List<object> tmp = attribute as List<object>;
			this.Values = new List<IfcTimeSeriesValue>(); 
			foreach (IfcTimeSeriesValue k in tmp) {
				this.Values.Add(k);	
			}	
}
		break; 

		}			
}





  public override  System.Collections.Generic.List<System.Object> GetAttributes() 
  {
	List<object>s = base.GetAttributes();
			s.Add(TimeStep);
			s.Add(Values);
	return s;
  }
}
}
