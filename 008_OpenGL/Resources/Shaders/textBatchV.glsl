#version 330 compatibility
// Batched texts (XcTexts), from the buffers GeometryRenderer.InitVertexObject fills: glyph corners at
// location 0, texture coordinates at 2 and, at 3, the number of the text each vertex belongs to.

uniform mat4 projectionMatrix;
uniform mat4 inverseTransform;
uniform mat4 modelTransformMatrix;

layout(location = 0) in vec3 inTextPosition;
layout(location = 2) in vec3 inGlyphCoord;
layout(location = 3) in float inTextIndex;

out vec2 glyphCoord;
flat out float textIndex;

void main()
{
    glyphCoord = inGlyphCoord.xy;
    textIndex = inTextIndex;
    gl_Position = projectionMatrix * inverseTransform * modelTransformMatrix * vec4(inTextPosition, 1.0);
}
