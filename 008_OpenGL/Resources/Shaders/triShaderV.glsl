#version 330 compatibility
// Meshes, from the buffers GeometryRenderer.CreateMeshBuffers fills: positions at location 0, normals at
// 1 and texture coordinates at 2. TransformMatrix is the mesh's own transform. A section plane
// (numberOfClippingPlanes 1) cuts along clip distance 0; a section cube (clippingCube 1) along 0 to 5.

uniform mat4 projection;
uniform mat4 viewTransform;
uniform mat4 modelTransform;
uniform mat4 TransformMatrix;

uniform int numberOfClippingPlanes;
uniform vec4 sectionPlaneCoords;
uniform int clippingCube;
uniform vec4 sectionPlane_0;
uniform vec4 sectionPlane_1;
uniform vec4 sectionPlane_2;
uniform vec4 sectionPlane_3;
uniform vec4 sectionPlane_4;
uniform vec4 sectionPlane_5;

layout(location = 0) in vec3 inPosition;
layout(location = 1) in vec3 inNormal;
layout(location = 2) in vec3 inTexCoord;

out float gl_ClipDistance[6];
out vec3 fragPosition;
out vec3 fragNormal;
out vec2 texCoord;

void main()
{
    mat4 model = modelTransform * TransformMatrix;
    vec4 world = model * vec4(inPosition, 1.0);

    fragPosition = world.xyz;
    fragNormal = transpose(inverse(mat3(model))) * inNormal;
    texCoord = inTexCoord.xy;

    for (int i = 0; i < 6; i++)
    {
        gl_ClipDistance[i] = 1.0;
    }
    if (numberOfClippingPlanes > 0)
    {
        gl_ClipDistance[0] = dot(world, sectionPlaneCoords);
    }
    else if (clippingCube == 1)
    {
        gl_ClipDistance[0] = dot(world, sectionPlane_0);
        gl_ClipDistance[1] = dot(world, sectionPlane_1);
        gl_ClipDistance[2] = dot(world, sectionPlane_2);
        gl_ClipDistance[3] = dot(world, sectionPlane_3);
        gl_ClipDistance[4] = dot(world, sectionPlane_4);
        gl_ClipDistance[5] = dot(world, sectionPlane_5);
    }

    gl_Position = projection * viewTransform * world;
}
