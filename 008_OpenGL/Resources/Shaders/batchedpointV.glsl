#version 330 compatibility
// Point sets (XcPoints): world positions and colours per point. The points are cut by the section plane
// (sectionPlaneCoords) or, with sectionCube set, by the six cube planes.

uniform mat4 projectionMatrix;
uniform vec4 sectionPlaneCoords;
uniform bool sectionCube;
uniform vec4 sectionPlane_1;
uniform vec4 sectionPlane_2;
uniform vec4 sectionPlane_3;
uniform vec4 sectionPlane_4;
uniform vec4 sectionPlane_5;
uniform vec4 sectionPlane_6;

layout(location = 0) in vec3 inPosition;
layout(location = 1) in vec3 inColor;

out vec3 pointColor;

void main()
{
    vec4 position = vec4(inPosition, 1.0);
    pointColor = inColor;
    if (sectionCube)
    {
        gl_ClipDistance[0] = dot(position, sectionPlane_1);
        gl_ClipDistance[1] = dot(position, sectionPlane_2);
        gl_ClipDistance[2] = dot(position, sectionPlane_3);
        gl_ClipDistance[3] = dot(position, sectionPlane_4);
        gl_ClipDistance[4] = dot(position, sectionPlane_5);
        gl_ClipDistance[5] = dot(position, sectionPlane_6);
    }
    else
    {
        gl_ClipDistance[0] = dot(position, sectionPlaneCoords);
    }
    gl_Position = projectionMatrix * position;
}
