#version 330 compatibility
// A vertical gradient over gradientThreshold pixel rows. gl_FragCoord.y counts from the bottom row, and
// SceneRenderer hands the scene's bottom colour in as topColor: topColor is the colour of row 0.

uniform vec3 topColor;
uniform vec3 bottomColor;
uniform int gradientThreshold;

out vec4 fragColor;

void main()
{
    float t = clamp(gl_FragCoord.y / float(gradientThreshold), 0.0, 1.0);
    fragColor = vec4(mix(topColor, bottomColor, t), 1.0);
}
