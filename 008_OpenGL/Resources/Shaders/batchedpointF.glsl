#version 330 compatibility
// Points are squares of the set point size in their colour.

in vec3 pointColor;

out vec4 fragColor;

void main()
{
    fragColor = vec4(pointColor, 1.0);
}
