#version 330 compatibility
// The glyphs take the draw colour, with the atlas's alpha as coverage. TextureCache uploads every image
// turned a quarter, so texture coordinates are read swapped (.yx).

uniform sampler2D atlas;

in vec2 texCoord;
in vec4 color;

out vec4 fragColor;

void main()
{
    fragColor = vec4(color.rgb, color.a * texture(atlas, texCoord.yx).a);
}
