#version 330 compatibility
// The background: two triangles covering the viewport (normalised device coordinates). A section may
// have clip distances on, so every distance is set to keep the whole quad.

out float gl_ClipDistance[6];

layout(location = 0) in vec3 inPosition;

void main()
{
    for (int i = 0; i < 6; i++)
    {
        gl_ClipDistance[i] = 1.0;
    }
    gl_Position = vec4(inPosition, 1.0);
}
