#version 330 compatibility
// Single texts (XcText3d): GeometryRenderer draws them through the fixed-function arrays, so position,
// texture coordinates and the draw colour come from the GL state.

out vec2 texCoord;
out vec4 color;

void main()
{
    texCoord = gl_MultiTexCoord0.xy;
    color = gl_Color;
    gl_Position = gl_ModelViewProjectionMatrix * gl_Vertex;
}
