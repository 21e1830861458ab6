/*
 * Registers the first projector found by a remote control application against a fixed four-point
 * reference object, using a Registration function module. `run` connects and picks a projector. It
 * then stores the reference object and creates the module. The module is run once or twice, and
 * each run blocks on a lock until the state-changed callback pulses or a timeout expires.
 * Afterwards the reference object is activated, the registration is saved, and the reference
 * object is removed before disconnecting. `printCS` shares the static client with `run`, so it
 * only works after `run` has connected it.
 */
using System;
using sytavex.thrift;
using SytaVex;

namespace sytavex.thrift
{
    public static class RegisterProjector
    {
        /// <summary>
        /// Shared by `run` and `printCS`; each call to `run` replaces it with a new client.
        /// </summary>
        static ZlpClient zlp;

        /// <summary>
        /// Prints each coordinate system name the control application reports, one per line; called
        /// before and after registration so the two lists can be compared.
        /// </summary>
        static void printCS()
        {
            System.Console.WriteLine("Available coordinate systems:");
            foreach (var item in zlp.GetCoordinatesystemList())
            {
                System.Console.WriteLine(item);
            }
        }

        public static void run(string host, int port, bool doPointSearch)
        {
            if (doPointSearch)
            {
                System.Console.WriteLine("Register projector with pointsearch...");
            } else {
                System.Console.WriteLine("Register projector without pointsearch...");
            }
            zlp = new ZlpClient();
            // Any failure from `Connect` is replaced by an exception naming host and port; the
            // original exception is not attached.
            try
            {
                zlp.Connect(host, port, true);
            }
            catch (System.Exception)
            {
                throw new System.Exception("Control application is not started on host:" + host + " port: " + port.ToString() + ". Abort...");
            }
            // An empty filter string is passed; when nothing is found, control skips to the "No
            // Projectors found" message at the end.
            System.Collections.Generic.List<string> projIds = zlp.ScanProjectors("");
            if(projIds.Count > 0){
                System.Console.WriteLine("Projectors found by remote service:");
                foreach (var item in projIds)
                {
                    System.Console.WriteLine(item);
                }
                // Only the first projector in the scan result is activated and registered; any
                // others are just printed.
                string projectorID = projIds[0];

                zlp.ActivateProjector(projectorID);

                printCS();

                // This one name links everything: it becomes `refObj.Name`, is passed to the
                // module as `reference_object`, and is later used to read the object back and
                // remove it.
                string refObjId = "DefaultRefObject";
                Referenceobject refObj = ZlpClient.allocator.Referenceobject("");
                refObj.Name = refObjId;
                refObj.RefPointList = new System.Collections.Generic.List<Referencepoint>();
                Referencepoint refPoint;
                Vector3D vec;
                // The four points lie at the corners of a 1000 by 1000 square in the z = 0 plane:
                // Point1 (0,0), Point2 (1000,0), Point3 (0,1000), Point4 (1000,1000). Each vector
                // is allocated with zeros and its coordinates are set afterwards.
                refPoint = ZlpClient.allocator.Referencepoint("");
                vec = ZlpClient.allocator.Vector3D(0, 0, 0);
                refPoint.Name = "Point1";
                vec.X = 0;
                vec.Y = 0;
                vec.Z = 0;
                refPoint.RefPoint = vec;
                refObj.RefPointList.Add(refPoint);
                refPoint = ZlpClient.allocator.Referencepoint("");
                vec = ZlpClient.allocator.Vector3D(0, 0, 0);
                refPoint.Name = "Point2";
                vec.X = 1000;
                vec.Y = 0;
                vec.Z = 0;
                refPoint.RefPoint = vec;
                refObj.RefPointList.Add(refPoint);
                refPoint = ZlpClient.allocator.Referencepoint("");
                vec = ZlpClient.allocator.Vector3D(0, 0, 0);
                refPoint.Name = "Point3";
                vec.X = 0;
                vec.Y = 1000;
                vec.Z = 0;
                refPoint.RefPoint = vec;
                refObj.RefPointList.Add(refPoint);
                refPoint = ZlpClient.allocator.Referencepoint("");
                vec = ZlpClient.allocator.Vector3D(0, 0, 0);
                refPoint.Name = "Point4";
                vec.X = 1000;
                vec.Y = 1000;
                vec.Z = 0;
                refPoint.RefPoint = vec;
                refObj.RefPointList.Add(refPoint);

                Vector2D crossSize = ZlpClient.allocator.Vector2D(0, 0);
                crossSize.X = 50;
                crossSize.Y = 50;
                // Indices 0 to 3 follow the order the points were added, so index 0 is Point1 and
                // index 3 is Point4; all four get distance 3533.4, are activated and receive the
                // same 50 by 50 `crossSize` value.
                refObj.RefPointList[0].TracePoint.X = 143.2;
                refObj.RefPointList[0].TracePoint.Y = -283.9;
                refObj.RefPointList[0].Distance = 3533.4;
                refObj.RefPointList[0].Activated = true;
                refObj.RefPointList[0].CrossSize = crossSize;
                refObj.RefPointList[1].TracePoint.X = 151.1;
                refObj.RefPointList[1].TracePoint.Y = 264.8;
                refObj.RefPointList[1].Distance = 3533.4;
                refObj.RefPointList[1].Activated = true;
                refObj.RefPointList[1].CrossSize = crossSize;
                refObj.RefPointList[2].TracePoint.X = -351.0;
                refObj.RefPointList[2].TracePoint.Y = -283.9;
                refObj.RefPointList[2].Distance = 3533.4;
                refObj.RefPointList[2].Activated = true;
                refObj.RefPointList[2].CrossSize = crossSize;
                refObj.RefPointList[3].TracePoint.X = -339.7;
                refObj.RefPointList[3].TracePoint.Y = 278.3;
                refObj.RefPointList[3].Distance = 3533.4;
                refObj.RefPointList[3].Activated = true;
                refObj.RefPointList[3].CrossSize = crossSize;

                // The object must be stored here, before the module is created, so that the
                // `reference_object` property set below can name it.
                refObj.CoordinateSystem = "PointSearch";
                refObj.ProjectorID = projectorID;
                zlp.SetReferenceobject(refObj);

                // The returned id, not the name "DefaultFM", is used for every later module call.
                string functionModuleId = zlp.FunctionModuleCreate("Registration", "DefaultFM");
                zlp.FunctionModuleSetProperty(functionModuleId, "reference_object", refObjId);
                object eventLock = new object();
                // The callback pulses on the first transition to any state other than RUNNING. The
                // waiting code therefore wakes on that state and then checks separately that the
                // module is IDLE.
                zlp.SetFunctionModuleStateChangedCallback((id, oldState, newState) =>
                {
                    if (newState != FunctionModuleStates.RUNNING)
                    {
                        lock (eventLock)
                        {
                            System.Console.WriteLine("Received functionmodule finished event");
                            System.Threading.Monitor.Pulse(eventLock);
                        }
                    }
                });
                if (doPointSearch)
                {

                    zlp.FunctionModuleSetProperty(functionModuleId, "point_search_enabled", "FALSE");

                    // For a projector id "P1" this yields
                    // "RemoteServices_PROJECTORP1_RegistrationModul0", to which the property
                    // suffix below is appended.
                    string propBase = "RemoteServices_PROJECTOR" + projectorID + "_RegistrationModul0";

                    zlp.SetProperty(propBase + "_PointSearchState_IntensityTracepoint", "-1");

                    // The lock is taken before `FunctionModuleRun` so the callback, which needs
                    // the same lock to pulse, cannot pulse before `Wait` releases it; a pulse with
                    // no waiter would be lost and the wait would only end by timeout.
                    lock (eventLock)
                    {
                        System.Console.WriteLine("Starting Reg FM for point search...");
                        zlp.FunctionModuleRun(functionModuleId);
                        // On a five-minute timeout `run` returns at once, skipping the second run,
                        // the removal of the reference object and the disconnect.
                        if (!System.Threading.Monitor.Wait(eventLock, TimeSpan.FromMinutes(5)))
                        {
                            System.Console.WriteLine("Waited 5 mins didn't receive finished event");
                            return;
                        }
                        if (zlp.FunctionModuleGetState(functionModuleId) != FunctionModuleStates.IDLE)
                        {
                            throw new System.Exception("firstreg FM is not in IDLE after end");
                        }
                        System.Console.WriteLine("Finished running firstreg FM");
                        // The object is read back only to get its point count, which bounds the
                        // result loop.
                        refObj = zlp.GetReferenceobject(refObjId);
                        bool doRegi = true;
                        // With four points this reads `TracepointResult_0/Intensity` through
                        // `TracepointResult_3/Intensity` and stops at the first value that is not
                        // exactly "STATE_OK".
                        for (int index = 0; index < refObj.RefPointList.Count; index++)
                        {
                            string prop_name = "TracepointResult_" + index.ToString();
                            string tracepoint_intensity = zlp.FunctionModuleGetProperty(functionModuleId, prop_name + "/Intensity");
                            if(tracepoint_intensity != "STATE_OK")
                            {
                                doRegi = false;
                                break;
                            }
                        }
                        if (!doRegi)
                        {
                            System.Console.WriteLine("Reference point not found, skipping the registration");
                        }
                        else
                        {
                            System.Console.WriteLine("Reference point found");
                        }
                    }
                }
                // This second run happens whether or not point search ran and whatever its result,
                // and it waits only 10 seconds.
                zlp.FunctionModuleSetProperty(functionModuleId, "point_search_enabled", "TRUE");
                lock (eventLock)
                {
                    System.Console.WriteLine("Starting Reg FM for registration...");
                    zlp.FunctionModuleRun(functionModuleId);
                    if (!System.Threading.Monitor.Wait(eventLock, TimeSpan.FromSeconds(10)))
                    {
                        System.Console.WriteLine("Waited 10 secs didn't receive finished event");
                        return;
                    }
                    if (zlp.FunctionModuleGetState(functionModuleId) != FunctionModuleStates.IDLE)
                    {
                        throw new System.Exception("firstreg FM is not in IDLE after end");
                    }
                    System.Console.WriteLine("Finished running second FM");
                    // The registration state is read as a string and only printed; nothing here
                    // branches on it.
                    string state = zlp.FunctionModuleGetProperty(functionModuleId, "Registration_state");
                    // The object is fetched again, marked activated and written back before the
                    // registration is saved.
                    refObj = zlp.GetReferenceobject(refObjId);
                    refObj.Activated = true;
                    zlp.SetReferenceobject(refObj);
                    System.Console.WriteLine("Registration resulted in state {0}", state);
                    printCS();
                    System.Console.WriteLine("Saving registration");
                    // `Thread.Sleep(5)` pauses five milliseconds after the save request, while the
                    // lock is still held.
                    zlp.FunctionModuleSetProperty(functionModuleId, "save_registration", "TRUE");
                    System.Threading.Thread.Sleep(5);
                }

                // This point is reached only if no wait timed out and no exception was thrown; the
                // reference object is removed by name before disconnecting.
                zlp.RemoveGeoTreeElem(refObjId);

                zlp.Disconnect();
                return;
            }
            System.Console.WriteLine("No Projectors found");
            return;
        }
    }
}
