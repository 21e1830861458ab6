/*
 * Builds four sample elements: a polyline, a full circle, an arc and a text. Each is made from
 * objects obtained through ZlpClient.allocator and is marked Activated, and run sends them to the
 * first scanned projector. In run, the projector is activated, then the elements are named, given
 * coordinate systems and sent with their Set calls, all before one updateProjection. The polyline
 * is then switched off by resending it with Activated false and updating again. After a second
 * pause the projection is stopped and removed, and the projector is deactivated.
 */
namespace SytaVex
{
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using sytavex.thrift;

    public static class CreateProjection
    {
        /*!
         * Create and return a PolyLine element.
         */
        public static Polyline createPolyline()
		{
            Polyline polyline = ZlpClient.allocator.Polyline("");
            polyline.Activated = true;

            Vector3D vertex;
            // Each inner list is a separate vertex group, so the result holds two groups of two
            // points, (100,100) to (100,-100) and (-100,-100) to (-100,100), rather than one path
            // through all four.
            List<Vector3D> vertexList1 = new List<Vector3D>();
            List<Vector3D> vertexList2 = new List<Vector3D>();
			List<List<Vector3D>> polylineList = new List<List<Vector3D>>();

            vertex = ZlpClient.allocator.Vector3D(0, 0, 0);
            vertex.X = 100;
            vertex.Y = 100;
            vertex.Z = 0;
            vertexList1.Add(vertex);

            vertex = ZlpClient.allocator.Vector3D(0, 0, 0);
            vertex.X = 100;
            vertex.Y = -100;
            vertex.Z = 0;
			vertexList1.Add(vertex);

			vertex = ZlpClient.allocator.Vector3D(0, 0, 0);
			vertex.X = -100;
            vertex.Y = -100;
            vertex.Z = 0;
			vertexList2.Add(vertex);

			vertex = ZlpClient.allocator.Vector3D(0, 0, 0);
			vertex.X = -100;
            vertex.Y = 100;
            vertex.Z = 0;
			vertexList2.Add(vertex);

			polylineList.Add(vertexList1);
			polylineList.Add(vertexList2);
			polyline.PolylineList = polylineList;

            return polyline;
        }

        public static CircleSegment createCircle()
		{
			CircleSegment circle = ZlpClient.allocator.CircleSegment("", 0, 0, 1);
			sytavex.thrift.Vector3D center = ZlpClient.allocator.Vector3D(0, 0, 0);
			center.X = 200;
			center.Y = 200;
			center.Z = 0;
			circle.Center = center;
			circle.Radius = 250;
			sytavex.thrift.Vector3D normal = ZlpClient.allocator.Vector3D(0, 0, 0);
			// The angle is 0.6π radians, or 108 degrees, which gives a normal of about (0.951, 0,
			// -0.309) in the XZ plane; because it is built from sine and cosine, its length is 1.
			double angle = Math.PI / 100 * 60;
			normal.X = Math.Sin(angle);
			normal.Y = 0;
			normal.Z = Math.Cos(angle);
			circle.Normal = normal;
			circle.Activated = true;
			return circle;
		}

		public static CircleSegment createArc()
		{
			CircleSegment arc = ZlpClient.allocator.CircleSegment("", 0, 0, 1);
			sytavex.thrift.Vector3D center = ZlpClient.allocator.Vector3D(0, 0, 0);
			center.X = -200;
			center.Y = 400;
			center.Z = 0;
			arc.Center = center;
			arc.Radius = 200;
			// The arc spans StartAngle 90 to EndAngle 100, and unlike createCircle no Normal is
			// assigned here.
			arc.StartAngle = 90;
			arc.EndAngle = 100;
			arc.Activated = true;
			return arc;
		}

		public static TextElement createText()
		{
			TextElement text = ZlpClient.allocator.TextElement("", 0, 0, "", 1);
			sytavex.thrift.Vector3D position = ZlpClient.allocator.Vector3D(0, 0, 0);
			position.X = 100;
			position.Y = 0;
			position.Z = 0;
			text.Text = "This is a text";
			text.CharSpacing = 100;
			text.Height = 100;
			text.Angle = 25;
			text.Activated = true;
			return text;
		}

		public static void run(string host, int port)
		{
            System.Console.WriteLine("Running example ...");

            ZlpClient client = new ZlpClient();

            try
            {
                client.Connect(host, port, true);
            }
            catch(System.Exception)
            {
                throw new System.Exception( "Scanner not found on host " + host + " and port " + port + ". Start Zenlelio Laser-Projector.exe" );
            }

            List<string> projectors = client.ScanProjectors("");

            if (projectors.Count > 0)
            {
                System.Console.WriteLine("Projectors found:");
                foreach (string p in projectors)
                {
                    System.Console.WriteLine(p);
                }

                string projector = projectors[0];
				client.ActivateProjector(projector);

				Polyline polyline = createPolyline();
				CircleSegment circle = createCircle();
				CircleSegment arc = createArc();
				TextElement text = createText();
				// projName ends with a space, so each name gets two spaces, for example
				// "Projection  Polyline". All four names share this prefix, which is also the
				// value later passed to RemoveGeoTreeElem.
				string projName = "Projection ";
				polyline.Name = projName + " Polyline";
				circle.Name = projName + " Kreis";
				arc.Name = projName + " arc";
				text.Name = projName + " Text";
				client.GetCoordinatesystemList();
				// One list instance is assigned to all four elements, so changing it later would
				// affect each of them; its first entry is built from the projector's name.
				List<string> coords = new List<string>();
                coords.Add(projector + " Koordinaten");
				coords.Add("Workpiece");
				polyline.CoordinateSystemList = coords;
				circle.CoordinateSystemList = coords;
				arc.CoordinateSystemList = coords;
				text.CoordinateSystemList = coords;
				// All four elements are sent before the single updateProjection call that follows
				// them.
				client.SetPolyLine(polyline);
				client.SetCircleSegment(circle);
				client.SetCircleSegment(arc);
				client.SetTextElement(text);
                client.updateProjection();

                // The thread blocks for 5000 ms between changes, so each state is held for that
                // long.
                System.Threading.Thread.Sleep( 5000 );
				// To hide one element, the same object is changed and sent again, followed by
				// another updateProjection; the other three elements are not resent.
				polyline.Activated = false;
				client.SetPolyLine(polyline);
                client.updateProjection();
				
                System.Threading.Thread.Sleep(5000);
				// The projection is stopped, removed and deactivated in this order, all before the
				// Disconnect at the end.
				client.stopProjection();
				client.RemoveGeoTreeElem(projName);

				client.DeactivateProjector( projector );
            }
            else
            {
                System.Console.WriteLine("No projectors found.");
            }

            client.Disconnect();
        }
	}
}
