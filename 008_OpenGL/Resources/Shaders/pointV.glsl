#version 330 compatibility
// A single point (XcPoint): its position (modelTransformMatrix, scaled by sceneTransform) and colour
// come as uniforms, and it is drawn with no vertex buffer.

uniform mat4 projectionMatrix;
uniform vec3 modelTransformMatrix;
uniform vec3 drawColor;
uniform float sceneTransform;

out vec3 pointColor;

void main()
{
    pointColor = drawColor;
    gl_Position = projectionMatrix * vec4(modelTransformMatrix * sceneTransform, 1.0);
}
