#version 330 compatibility
// Mesh shading: the material's ambient colour plus, for each enabled light, diffuse and (weighted by
// SpecularPower) Blinn-Phong specular light. A textured mesh (UseShadeTexture 1) takes its colour from
// the texture on unit 0: lit through ShadeTexture when the material shades its texture, as it is
// through tex0 otherwise. TextureCache uploads every image turned a quarter, so texture coordinates are
// read swapped (.yx).

struct Light
{
    vec3 position;
    vec4 color;
    float intensity;
    bool enabled;
};

struct MeshMaterial
{
    vec4 AmbientColor;
    vec4 DiffuseColor;
    vec4 SpecularColor;
    float Shininess;
    float SpecularPower;
    bool ShadeTexture;
};

uniform Light Lights[5];
uniform MeshMaterial Material;
uniform vec3 viewPosition;
uniform int UseShadeTexture;
uniform sampler2D ShadeTexture;
uniform sampler2D tex0;
uniform bool flipNormalsIfBackFacing;

in vec3 fragPosition;
in vec3 fragNormal;
in vec2 texCoord;

out vec4 fragColor;

void main()
{
    vec4 diffuseColor = Material.DiffuseColor;
    if (UseShadeTexture == 1)
    {
        if (!Material.ShadeTexture)
        {
            fragColor = texture(tex0, texCoord.yx);
            return;
        }
        diffuseColor = vec4(texture(ShadeTexture, texCoord.yx).rgb, diffuseColor.a);
    }

    vec3 normal = normalize(fragNormal);
    if (flipNormalsIfBackFacing && !gl_FrontFacing)
    {
        normal = -normal;
    }
    vec3 toViewer = normalize(viewPosition - fragPosition);

    vec3 color = Material.AmbientColor.rgb;
    for (int i = 0; i < 5; i++)
    {
        if (!Lights[i].enabled)
        {
            continue;
        }
        vec3 toLight = normalize(Lights[i].position - fragPosition);
        float diffuse = max(dot(normal, toLight), 0.0);
        float specular = pow(max(dot(normal, normalize(toLight + toViewer)), 0.0), Material.Shininess) * Material.SpecularPower;
        color += Lights[i].color.rgb * Lights[i].intensity * (diffuse * diffuseColor.rgb + specular * Material.SpecularColor.rgb);
    }

    fragColor = vec4(min(color, vec3(1.0)), diffuseColor.a);
}
