#version 330 compatibility
// A text of the batch shows where its texel of the visibility texture is set: text k has texel
// (k mod 4096, k / 4096) of a 4096 x 4096 grid. TextureCache uploads every image turned a quarter, so
// texture coordinates are read swapped (.yx), for the atlas as for the visibility grid.

uniform sampler2D text;
uniform sampler2D visibility;
uniform vec4 drawColor;

in vec2 glyphCoord;
flat in float textIndex;

out vec4 fragColor;

void main()
{
    float index = floor(textIndex + 0.5);
    vec2 cell = (vec2(mod(index, 4096.0), floor(index / 4096.0)) + 0.5) / 4096.0;
    if (texture(visibility, cell.yx).r < 0.5)
    {
        discard;
    }
    fragColor = vec4(drawColor.rgb, drawColor.a * texture(text, glyphCoord.yx).a);
}
