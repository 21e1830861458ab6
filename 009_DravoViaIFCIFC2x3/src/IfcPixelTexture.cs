/*
 * Reads a pixel texture. Indexes 0 to 3 go to IfcSurfaceTexture.Parse, 4 to 6 become IfcInteger
 * sizes, and 7 becomes a list of booleans. GetAttributes appends Width, Height, ColourComponents
 * and Pixel after the base's list, in that order.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
	public class IfcPixelTexture: IfcSurfaceTexture {
						public IfcInteger Width;
						public IfcInteger Height;
						public IfcInteger ColourComponents;
						public List<bool> Pixel;

						public IfcPixelTexture() { }

						public override void Parse(object attribute, int atbIndex) {
							switch(atbIndex){
								case 0 : { // RepeatS
									base.Parse(attribute, atbIndex);
								} break;

								case 1 : { // RepeatT
									base.Parse(attribute, atbIndex);
								} break;

								case 2 : { // TextureType
									base.Parse(attribute, atbIndex);
								} break;

								case 3 : { // TextureTransform
									base.Parse(attribute, atbIndex);
								} break;

								case 4 : { // Width
									if(attribute != null) {
										if(attribute is IfcInteger) {
											this.Width = attribute as IfcInteger;
										} else {
											// Convert.ToInt64 accepts integer, floating and
											// numeric-string values. A double is rounded to
											// nearest with ties to even, so 2.5 becomes 2 and 3.5
											// becomes 4. A string that is not a number throws
											// FormatException.
											this.Width = new IfcInteger(Convert.ToInt64(attribute));
										}
									}
								} break;

								case 5 : { // Height
									if(attribute != null) {
										if(attribute is IfcInteger) {
											this.Height = attribute as IfcInteger;
										} else {
											this.Height = new IfcInteger(Convert.ToInt64(attribute));
										}
									}
								} break;

								case 6 : { // ColourComponents
									if(attribute != null) {
										if(attribute is IfcInteger) {
											this.ColourComponents = attribute as IfcInteger;
										} else {
											this.ColourComponents = new IfcInteger(Convert.ToInt64(attribute));
										}
									}
								} break;

								case 7 : { // Pixel
									if(attribute != null) {
										List<object> listOfObjects = attribute as List<object>;

										// A fresh list is built on each parse, so a second index 7
										// replaces the earlier pixels rather than adding to them.
										this.Pixel = new List<bool>();

										// Each element must be a boxed bool; the unboxing in the
										// foreach throws for null or any other type.
										foreach(bool cur in listOfObjects) {
											this.Pixel.Add(cur);
										}
									}
								} break;

							}
						}

						public override List<object> GetAttributes() {
							List<object> attributes = base.GetAttributes();
							attributes.Add(Width);
							attributes.Add(Height);
							attributes.Add(ColourComponents);
							attributes.Add(Pixel);
							return attributes;
						}
					}
}
